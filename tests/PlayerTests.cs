/*
 * Player, camera, monkey and pause tests that each launch a fresh scene and drive it with
 * Game.Play step strings, where touch:-prefixed inputs sit alongside keyboard axes and buttons.
 * They check positions, animations, sounds, spawned clones and the static flags Pause.gamepaused,
 * Movements.gamegotreset and keygold.goldkeyobtained.
 */
using UnityEngine;
using Xunit;

public class PlayerTests
{
	[Fact]
	public void PlayerMovesSprintsAndJumps()
	{
		Game.Launch("level 3");
		// Keyboard and touch Vertical together over 10 steps bring the player to z 1.92. The 3
		// passed to Assert.Equal compares to three decimal places.
		Game.Play("40", "10 Vertical=1 touch:Vertical=1");
		Assert.Equal(1.92f, Game.Player().z, 3);
		Assert.Equal("running", Host.model.animation.playing);
		Assert.Equal("running", Host.sound.speaker1.audio.clip.name);
		// Touch sprint to the right gives x 1.2, turns the model to face +x, starts the sprint
		// animation and spawns one dust clone.
		Game.Play("10 touch:Horizontal=1 touch:sprint");
		Assert.Equal(1.2f, Game.Player().x, 3);
		Assert.Equal(1, Host.model.transform.forward.x, 3);
		Assert.Equal("sprint", Host.model.animation.playing);
		Assert.Equal(1, Game.Count("dust(Clone)"));
		Game.Play("5 Jump");
		Assert.True(Game.Player().y > 1.5f);
		Assert.Equal("sliding", Host.model.animation.playing);
		Assert.StartsWith("jump", Host.sound.speaker1.audio.clip.name);
		// After landing, y is exactly 1 again, the ground height used throughout these tests.
		Game.Play("40");
		Assert.Equal(1, Game.Player().y);
		Assert.Equal("idle", Host.model.animation.playing);
	}

	[Fact]
	public void HoldingJumpJumpsOnce()
	{
		Game.Launch("level 3");
		// Holding Jump for 60 steps ends at y 1, so a held button does not jump again. A step with
		// no input releases it, and the next press does jump.
		Game.Play("40", "60 Jump");
		Assert.Equal(1, Game.Player().y);
		Game.Play("1", "5 Jump");
		Assert.True(Game.Player().y > 1);
	}

	[Fact]
	public void CameraTakesThePlayersPositionAndFacing()
	{
		Game.Launch("level 3");
		// The camera sits exactly at the player's position and faces the direction of the last
		// move, -x here.
		Game.Play("40", "20 Horizontal=-1");
		Transform camera = Game.Find("camera").transform;
		Assert.Equal(Game.Player(), camera.position);
		Assert.Equal(-1, camera.forward.x, 3);
	}

	[Fact]
	public void HazardHitRespawnsAtTheCheckpoint()
	{
		Game.Launch("level 3");
		Game.Play("40", "50 Horizontal=1");
		Assert.Equal("Hit", Host.model.animation.playing);
		Assert.Equal("losing1", Host.sound.ambientspeaker.audio.clip.name);
		Assert.Equal(1, Game.Count("slash(Clone)"));
		// 85 steps after the hit, the player is back at (0, 1, 0) and idle.
		Game.Play("85");
		Assert.Equal(new Vector3(0, 1, 0), Game.Player());
		Assert.Equal("idle", Host.model.animation.playing);
	}

	// Star 2 at (4, 20) is the newest checkpoint and the monkey catches the player standing on it.
	[Fact]
	public void HitOnTheNewestCheckpointRespawnsAtTheOneBeforeUnlessTheGoldKeyIsHeld()
	{
		Game.Launch("level 3");
		// In the first run, without the gold key, the respawn is at (0, 1, 20) and not on the
		// star. The second run walks on for the gold key and comes back before stepping onto the
		// star, and this time the respawn stays at (4, 1, 20).
		Game.Play("40", "208 Vertical=1", "42 Horizontal=1", "120");
		Assert.Equal(new Vector3(0, 1, 20), Game.Player());
		Game.Launch("level 3");
		Game.Play("40", "270 Vertical=1", "62 Vertical=-1", "42 Horizontal=1", "120");
		Assert.Equal(1, keygold.goldkeyobtained);
		Assert.Equal(new Vector3(4, 1, 20), Game.Player());
	}

	[Fact]
	public void MonkeyChasesStopsWhilePausedCatchesAndGoesBackHome()
	{
		Game.Launch("level 3");
		Game.Play("40", "208 Vertical=1", "38 Horizontal=1");
		Transform monkey = Game.Find("monkey").transform;
		Assert.Equal("monkey running", monkey.gameObject.animation.playing);
		Assert.True(monkey.position.x < 5.5f);
		// While paused, the monkey's position stays fixed for 20 steps. After resuming, it catches
		// the player. 90 steps later it is back home at (5.5, 1, 20) and the fight clone is gone.
		Game.Play("1 Esc", "1");
		Vector3 held = monkey.position;
		Game.Play("20");
		Assert.Equal(held, monkey.position);
		Game.Play("1 Esc", "30");
		Assert.Equal(1, Movements.gamegotreset);
		Assert.Equal("Hit", Host.model.animation.playing);
		Assert.Equal(1, Game.Count("fight(Clone)"));
		Game.Play("90");
		Assert.Equal(new Vector3(5.5f, 1, 20), monkey.position);
		Assert.Equal(0, Game.Count("fight(Clone)"));
	}

	[Fact]
	public void MonkeyChasesOnlyWithinTwoOnZAndWalksHomeWhenLeft()
	{
		Game.Launch("level 3");
		// At this spot the monkey stays home. Ten more steps forward bring the player within its z
		// range, so it leaves. Backing off and waiting sends it home to rest without a catch.
		Game.Play("40", "182 Vertical=1", "55 Horizontal=1");
		Transform monkey = Game.Find("monkey").transform;
		Assert.Equal(new Vector3(5.5f, 1, 20), monkey.position);
		Game.Play("10 Vertical=1");
		Assert.NotEqual(new Vector3(5.5f, 1, 20), monkey.position);
		Game.Play("40 Vertical=-1", "100");
		Assert.Equal(new Vector3(5.5f, 1, 20), monkey.position);
		Assert.Equal("monkey resting", monkey.gameObject.animation.playing);
		Assert.Equal(0, Movements.gamegotreset);
	}

	[Fact]
	public void SprintingIntoTheMonkeyIsCaughtUnlessThePlayerJumpsOverIt()
	{
		Game.Launch("level 3");
		// A jump during the sprint carries the player past the monkey to x > 9 with no catch,
		// while the same sprint without a jump sets gamegotreset to 1.
		Game.Play("40", "208 Vertical=1", "25 Horizontal=1 touch:sprint", "3 Horizontal=1 touch:sprint Jump", "50 Horizontal=1 touch:sprint");
		Assert.Equal(0, Movements.gamegotreset);
		Assert.True(Game.Player().x > 9);
		Game.Launch("level 3");
		Game.Play("40", "208 Vertical=1", "78 Horizontal=1 touch:sprint");
		Assert.Equal(1, Movements.gamegotreset);
	}

	[Fact]
	public void EscPausesAndResumesAndJumpQuitsToTheHub()
	{
		Game.Launch("level 3");
		// Inputs on and after the Esc step do not move the player: z stays at the 1.056 reached in
		// the first 10 steps, and the model idles.
		Game.Play("40", "10 Vertical=1", "1 Esc Vertical=1", "10 Vertical=1 touch:sprint");
		Assert.Equal(1, Pause.gamepaused);
		Assert.Equal("You can't kill the monkeys, jump over them", Game.Text("instructions0"));
		Assert.True(Game.Shown("pause screen"));
		Assert.Equal(1.056f, Game.Player().z, 3);
		Assert.Equal("idle", Host.model.animation.playing);
		Game.Play("1 Esc");
		Assert.Equal(0, Pause.gamepaused);
		Assert.Equal("", Game.Text("pausetext"));
		// Jump while paused loads the level menu, where gamepaused is 0 again.
		Game.Play("1", "1 Esc", "1", "1 Jump", "125");
		Assert.Equal("level menu", Application.loadedLevelName);
		Assert.Equal(0, Pause.gamepaused);
	}

	[Fact]
	public void PauseIsRefusedMidJumpAndMidHit()
	{
		Game.Launch("level 3");
		// Esc is ignored mid-jump and during the hit sequence. It is accepted once the 90-step
		// recovery is over.
		Game.Play("40", "5 Jump", "1 Esc");
		Assert.Equal(0, Pause.gamepaused);
		Game.Play("50", "50 Horizontal=1", "1 Esc");
		Assert.Equal(0, Pause.gamepaused);
		Game.Play("90", "1 Esc");
		Assert.Equal(1, Pause.gamepaused);
	}
}
