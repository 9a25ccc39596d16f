/*
 * Three coordinate axes, with X, Y and Z numbered 0, 1 and 2.
 */
using UnityEngine;

public enum ConstraintAxis
{
X = 0,
Y = 1,
Z = 2
}
