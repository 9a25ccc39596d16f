// Stands in for the touch-controls asset: the on-screen buttons and sticks, whose state the host sets.
using System.Collections.Generic;

public static class CFInput
{
	public static HashSet<string> buttons = new HashSet<string>();
	public static Dictionary<string, float> axes = new Dictionary<string, float>();

	public static bool GetButton(string name)
	{
		return buttons.Contains(name);
	}

	public static float GetAxis(string name)
	{
		float value;
		axes.TryGetValue(name, out value);
		return value;
	}
}
