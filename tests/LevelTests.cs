/*
 * Level behaviour tests that each launch a scene with Game.Launch, feed input steps through
 * Game.Play, and then check shown objects, spawned clones, static fields on game types, saved
 * PlayerPrefs values and audio clips. Each step string is a leading number followed by optional
 * inputs such as Vertical=1, Jump or Esc. Later Play calls continue from where earlier ones
 * stopped, so the order of Play calls and asserts within a test matters. The Arrow helper reads
 * the hint arrow's target so tests can compare it as a Vector3.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Looks up the public field named destination on Host.hints by reflection and unboxes it.
	/// GetField returns null when no such public field exists, so GetValue would then throw
	/// NullReferenceException, and a value that is not a Vector3 throws InvalidCastException.
	/// </summary>
	static Vector3 Arrow()
	{
		return (Vector3)Host.hints.GetType().GetField("destination").GetValue(Host.hints);
	}

	[Fact]
	public void KeysOpenTheirLocksAndTheGoldLockClearsTheLevel()
	{
		Game.Launch("level 3");
		// Walking forward into the bronze key swaps it for its carried copy and also records the
		// key's spot, (0, 1, 5), in happyinitialposition.
		Game.Play("40", "45 Vertical=1");
		Assert.False(Game.Shown("bronze key"));
		Assert.True(Game.Shown("carried bronze key"));
		Assert.Equal(1, Game.Count("small poof(Clone)"));
		Assert.Equal(new Vector3(0, 1, 5), Movements.happyinitialposition);
		Game.Play("52 Vertical=1");
		Assert.False(Game.Shown("bronze lock"));
		Assert.False(Game.Shown("carried bronze key"));
		Assert.Equal(1, Game.Count("big poof(Clone)"));
		// One long walk takes the silver key and opens both the silver and gold locks, giving
		// three big poof clones in total, one per lock. The gold lock ends the level with the
		// Dance animation and the win clip.
		Game.Play("210 Vertical=1");
		Assert.False(Game.Shown("silver lock"));
		Assert.False(Game.Shown("gold lock"));
		Assert.False(Game.Shown("carried gold key"));
		Assert.Equal(3, Game.Count("big poof(Clone)"));
		Assert.Equal("Dance", Host.model.animation.playing);
		Assert.Equal("win", Host.sound.speaker1.audio.clip.name);
	}

	[Fact]
	public void AStarIsTakenOnceAndSavedOnlyWhenTheLevelEnds()
	{
		Game.Launch("level 3");
		Game.Play("40", "105 Vertical=1", "42 Horizontal=1");
		Assert.False(Game.Shown("star 1"));
		Assert.Equal(1, Game.Count("star poof(Clone)"));
		Assert.Equal(new Vector3(4, 1, 10), Movements.happyinitialposition);
		// Walking away from the star and back leaves the poof count at 1, so the star is taken
		// once. 3star1 stays 0 because the level has not ended.
		Game.Play("20 Horizontal=-1", "20 Horizontal=1");
		Assert.Equal(1, Game.Count("star poof(Clone)"));
		Assert.Equal(0, PlayerPrefs.GetInt("3star1"));
	}

	[Fact]
	public void ASavedStarIsHiddenAndNotTakenAgain()
	{
		// With 3star1 passed to Launch, the same walk leaves no poof. happyinitialposition then
		// stays at (0, 1, 10) rather than the star's (4, 1, 10) seen in the previous test.
		Game.Launch("level 3", "3star1");
		Game.Play("40", "105 Vertical=1", "42 Horizontal=1");
		Assert.False(Game.Shown("star 1"));
		Assert.Equal(0, Game.Count("star poof(Clone)"));
		Assert.Equal(new Vector3(0, 1, 10), Movements.happyinitialposition);
	}

	[Fact]
	public void FinishingSavesTheLevelAndItsStarsAndTheHubShowsThem()
	{
		Game.Launch("level 4");
		Game.Play("40", "105 Vertical=1", "42 Horizontal=1", "42 Horizontal=-1", "210 Vertical=1", "100");
		// After the final step the scene is still level 4 and level4 is still 0. The save happens
		// only during the extra 25-count step that switches to the level menu, and star 2 was
		// never touched, so 4star2 stays 0.
		Assert.Equal("level 4", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("level4"));
		Game.Play("25");
		Assert.Equal("level menu", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("level4"));
		Assert.Equal(1, PlayerPrefs.GetInt("4star1"));
		Assert.Equal(0, PlayerPrefs.GetInt("4star2"));
		// Both are static fields, which outlive a scene load, so they must have been reset to 0 on
		// the way to the hub.
		Assert.Equal(0, keygold.goldkeyobtained);
		Assert.Equal(0, Movements.happyshoulddance);
		Game.Play("40");
		Assert.True(Game.Shown("level 4 single star"));
		Assert.True(Game.Shown("gate lock 4"));
	}

	[Fact]
	public void HintsAndArrowFollowTheKeysAndLocks()
	{
		Game.Launch("level 3");
		Game.Play("60");
		Assert.Equal("Search for the Bronze key", Game.Text("hint"));
		Assert.Equal(new Vector3(0, 4.5f, 5), Arrow());
		// After the first Esc step the hint sits at x -0.5, and after the second Esc step at 0.5.
		Game.Play("1 Esc", "1");
		Assert.Equal(-0.5f, Game.Find("hint").transform.position.x);
		Game.Play("1", "1 Esc", "1");
		Assert.Equal(0.5f, Game.Find("hint").transform.position.x);
		// These are the expected hints after each of six walks forward; the empty string is the
		// state after the gold lock.
		string[] hints = { "Find the Bronze lock", "Search for the Silver key", "Find the Silver lock", "Search for the gold key", "Find the Gold lock", "" };
		for (int i = 0; i < hints.Length; i++)
		{
			// The first walk to the bronze lock is 45 long and each later one is 52. For example,
			// i = 2 expects Find the Silver lock with the arrow at z = 10 + 5 * 2 = 20. The arrow
			// is not checked for the last entry, whose hint is empty.
			Game.Play((i == 0 ? 45 : 52) + " Vertical=1");
			Assert.Equal(hints[i], Game.Text("hint"));
			if (i < 5) Assert.Equal(new Vector3(0, 4.5f, 10 + 5 * i), Arrow());
		}
		// The arrow stays shown after the last lock and is hidden only after a further 90-count
		// step.
		Assert.True(Game.Shown("arrow"));
		Game.Play("90");
		Assert.False(Game.Shown("arrow"));
	}

	[Fact]
	public void TutorialAndGoldOnlyHints()
	{
		Game.Launch("level 1");
		// Level 1 changes hints over idle steps alone, before any key: first the exit, then
		// key-and-lock, then the monkey warning.
		Game.Play("60");
		Assert.Equal("Find the exit", Game.Text("hint"));
		Game.Play("150");
		Assert.Equal("Hmm, find the key to open the lock", Game.Text("hint"));
		Game.Play("400");
		Assert.Equal("you can't kill the monkeys, jump over them", Game.Text("hint"));
		// No key hint appears here; after walking, the hint goes straight to the silver lock at z
		// 20 and then to the gold lock at z 30.
		Game.Play("150 Vertical=1");
		Assert.Equal("Find the Silver lock", Game.Text("hint"));
		Assert.Equal(new Vector3(0, 4.5f, 20), Arrow());
		Game.Play("105 Vertical=1");
		Assert.Equal("Find the Gold lock", Game.Text("hint"));
		Assert.Equal(new Vector3(0, 4.5f, 30), Arrow());
		Game.Play("40 Horizontal=1", "10 Vertical=-1");
		Assert.Equal("break the group by luring one towards you", Game.Text("hint"));
		// Level 2 starts directly on the gold key hint, with the arrow at z 25.
		Game.Launch("level 2");
		Game.Play("60");
		Assert.Equal("Search for the Gold key", Game.Text("hint"));
		Assert.Equal(new Vector3(0, 4.5f, 25), Arrow());
		Game.Play("255 Vertical=1");
		Assert.Equal("Find the Gold lock", Game.Text("hint"));
		Assert.Equal(new Vector3(0, 4.5f, 30), Arrow());
	}

	[Fact]
	public void LoadingScreenCoversALevelChangeAndRemakesTheTouchControls()
	{
		Game.Launch("level 3");
		Assert.True(Game.Shown("black screen"));
		Game.Play("40");
		Assert.False(Game.Shown("black screen"));
		Assert.Equal(1, Game.Count("touch controls(Clone)"));
		// Pressing Jump while paused leaves the level. During the change ready is 1, the touch
		// controls clone is gone and the loading animation plays.
		Game.Play("1 Esc", "1", "1 Jump", "40");
		Assert.True(Game.Shown("black screen"));
		Assert.Equal(1, loadingmodel.ready);
		Assert.Equal(0, Game.Count("touch controls(Clone)"));
		Assert.Equal("loading", Game.Find("loading animation").animation.playing);
		// Once the hub has loaded, ready is back to 0 and exactly one new touch controls clone
		// exists.
		Game.Play("90", "40");
		Assert.Equal("level menu", Application.loadedLevelName);
		Assert.False(Game.Shown("black screen"));
		Assert.Equal(0, loadingmodel.ready);
		Assert.Equal(1, Game.Count("touch controls(Clone)"));
	}

	[Fact]
	public void MusicFollowsTheSceneFadesWhenLeavingAndTheLosingClipLastsFourSeconds()
	{
		Game.Launch("level menu");
		Game.Play("1");
		Assert.Equal("menu", Host.sound.levelspeaker.audio.clip.name);
		Assert.Equal("rain", Host.sound.ambientspeaker.audio.clip.name);
		Assert.True(Host.sound.levelspeaker.audio.isPlaying);
		// Entering a level fades the level speaker below 0.2. The level clip, one of four names,
		// then starts at 0.75.
		Game.Play("40 Vertical=1", "5 Jump", "40");
		Assert.True(Host.sound.levelspeaker.audio.volume < 0.2f);
		Game.Play("80");
		Assert.Contains(Host.sound.levelspeaker.audio.clip.name, new string[] { "level1", "level2", "level3", "level4" });
		Assert.Equal(0.75f, Host.sound.levelspeaker.audio.volume);
		// A hazard hit swaps the ambient clip to losing1 and drops the level volume to 0.5.
		Game.Play("40", "50 Horizontal=1");
		Assert.Equal("losing1", Host.sound.ambientspeaker.audio.clip.name);
		Assert.Equal(0.5f, Host.sound.levelspeaker.audio.volume);
		// losing1 is still playing after 90 more steps. After another 110, rain is back and the
		// volume returns to 0.75.
		Game.Play("90");
		Assert.Equal("losing1", Host.sound.ambientspeaker.audio.clip.name);
		Game.Play("110");
		Assert.Equal("rain", Host.sound.ambientspeaker.audio.clip.name);
		Assert.Equal(0.75f, Host.sound.levelspeaker.audio.volume);
	}

	[Fact]
	public void GroundEffectAppearsAfterTwoAndAHalfSecondsUnderThePlayer()
	{
		Game.Launch("level 3");
		Game.Play("120");
		Assert.Equal(0, Game.Count("ground effect(Clone)"));
		// The first ground effect clone appears between step 120 and step 130, at the origin just
		// above the ground.
		Game.Play("10");
		Assert.Equal(new Vector3(0, 0.05f, 0), Game.Find("ground effect(Clone)").transform.position);
		// Moving left carries the object named ground effect past x -4, and a later clone is
		// placed under the player's current x.
		Game.Play("50 Horizontal=-1");
		Assert.True(Game.Find("ground effect").transform.position.x < -4);
		Game.Play("50");
		Assert.Equal(new Vector3(Game.Player().x, 0.05f, 0), Game.Find("ground effect(Clone)").transform.position);
	}
}
