/*
 * Checks the hub through the Game helpers: each test launches with some preference keys saved as
 * 1, holds input lines for some frames, then checks which badges, locks and cup are in view, the
 * help texts, the loaded scene or a saved value. Each launch resets the scripts' static fields and
 * deletes the saved file first, so a test sees only the keys it passes.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class HubTests
{
	static string[] Levels(params int[] levels)
	{
		// Three saved keys per level, so Levels(1, 2) gives level1, 1star1, 1star2, level2,
		// 2star1, 2star2.
		return levels.SelectMany(n => new string[] { "level" + n, n + "star1", n + "star2" }).ToArray();
	}

	[Fact]
	public void HubShowsSavedProgress()
	{
		Game.Launch("level menu", "level1", "level2", "level3", "level4", "level5", "level6", "level7", "level8", "level9", "level10", "level11", "level12", "1star1", "1star2", "2star1", "13star1");
		Game.Play("100");
		// Both stars saved for level 1 show only its double badge; one saved for level 2 shows its
		// single.
		Assert.True(Game.Shown("level 1 double star"));
		Assert.False(Game.Shown("level 1 single star"));
		Assert.True(Game.Shown("level 2 single star"));
		Assert.False(Game.Shown("level 3 single star"));
		Assert.False(Game.Shown("level 13 single star"));
		Assert.True(Game.Shown("gate lock 12"));
		Assert.False(Game.Shown("gate lock 0"));
		Assert.False(Game.Shown("cup"));
		Assert.Equal("Hold Jump on a level to play", Game.Text("helptext3"));
		Assert.Equal(35, Game.Find("helptext0").guiText.fontSize);
		Assert.InRange(Engine.objects.Count(go => go.name.StartsWith("celebration")), 4, 5);
	}

	[Fact]
	public void AboutTellsOfAllLevelsAndAllStarsCountingLevel15()
	{
		Game.Launch("level menu", Levels(1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 15));
		Game.Play("1");
		Assert.True(Game.Shown("cup"));
		Assert.Equal("", Game.Text("helptext9"));
		Game.Play("1 About");
		Assert.Equal("collected all stars", Game.Text("helptext9"));
		Assert.Equal("Wonderful! All levels complete..", Game.Text("helptext0"));
	}

	[Fact]
	public void JumpAtAnEntranceLoadsItsLevelAndTheHubKeepsTheSpot()
	{
		Game.Launch("level menu");
		// Jump after walking forward saves the player's z, 3 here, and shows the black screen; the
		// level loads only after further frames.
		Game.Play("40 Vertical=1", "5 Jump", "60");
		Assert.True(Game.Shown("black screen"));
		Assert.Equal(3, PlayerPrefs.GetInt("z"));
		Assert.Equal("level menu", Application.loadedLevelName);
		Game.Play("60");
		Assert.Equal("level 1", Application.loadedLevelName);
		Game.Play("40", "1 Esc", "1", "1 Jump", "130", "40");
		Assert.Equal("level menu", Application.loadedLevelName);
		// Back in the hub, the player stands at the saved z of 3.
		Assert.Equal(new Vector3(0, 1, 3), Game.Player());
	}

	[Fact]
	public void StoreButtonOpensTheStorePage()
	{
		Game.Launch("level menu");
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Game.Play("1 store");
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.platformer", output.ToString());
	}
}
