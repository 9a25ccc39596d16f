// Stands in for the touch-controls asset's on-screen stick: a plain type, as Movements only holds it.
public class Joystick
{
}
