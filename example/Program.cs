// Starts the game at "level menu", then holds each typed line's input for its frames and prints what a player sees.
using System;

Host.Start("level menu");
string line;
while ((line = Console.ReadLine()) != null)
{
	if (line.Trim().Length == 0) continue;
	try
	{
		Host.Hold(line);
		Console.Write(Host.Status());
	}
	catch (FormatException)
	{
		Console.WriteLine("a line is \"<frames> [Jump] [Esc] [sprint] [About] [Horizontal=v] [Vertical=v] [store]\", touch:Jump or touch:Horizontal=v for the touch controls");
	}
}
