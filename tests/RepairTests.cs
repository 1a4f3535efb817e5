/*
 * Plays scene1's and scene2's repair with the welder and hammer. Each test replays whole command
 * scripts through the Game harness, then checks crack alphas, object positions, components and
 * GameManager flags. The scene2 test runs all of scene1 first, so the next scene starts from the
 * GameManager state that scene1 left.
 */
using UnityEngine;
using Xunit;

public class RepairTests : Game
{
	/// <summary>
	/// The welder held in each crack's box until it fades (steps 1-5), then three hammer hits.
	/// </summary>
	const string Scene1 = @"wait 1.2
down 260 166
move 610 253
wait 3.5
move 502 196
wait 3.5
move 570 140
wait 3.5
move 380 85
wait 3.5
move 720 83
wait 3.5
up
wait 1.2
down 65 50
move 430 240
up
wait 2.3
down 65 50
move 515 215
up
wait 2.3
down 65 50
move 600 260
up
wait 4";

	/// <summary>
	/// Taps the next button, then waits 1.1 s so the following scene has loaded before the test
	/// asserts on it.
	/// </summary>
	const string Next = "down 880 60\nup\nwait 1.1";

	[Fact]
	public void Scene1WeldsAndHammersThenNextLoadsScene2()
	{
		Play("scene1", Scene1);
		// Every crack must be faded fully out, and the crack's name labels a failing assert.
		foreach (string crack in new[] { "crack2", "crack1", "crack7", "crack4", "crack3", "crack6", "crack5" })
		{
			Assert.True(Alpha(crack) <= 0f, crack);
		}
		Assert.Equal(1.8887f, At("light").x, 3);
		Assert.Equal(-9f, At("hummer").x, 3);
		Assert.Equal(1f, GameObject.Find("next").transform.localScale.x, 3);
		Play(null, Next);
		Assert.Contains("ads: AdMob interstitial loaded", Printed);
		Assert.True(Loaded("scene2"));
	}

	[Fact]
	public void Scene2FromScene1sFlagsTakesAHammerDragIntoTheOverlapAndLoadsScene3()
	{
		// Scene1 and Next both run before scene2's own moves, so scene2 starts from a GameManager
		// that scene1 has played through.
		Play("scene1", Scene1 + "\n" + Next);
		// The first hammer drag goes straight into the overlap of hummer3's and hummer4's boxes.
		Play(null, @"wait 1.2
down 260 166
move 532 349
wait 3.5
move 420 254
wait 3.5
move 648 248
wait 3.5
up
wait 1.2
down 65 50
move 580 320
up
wait 2.3
down 65 50
move 380 220
up
wait 2.3
down 65 50
move 540 90
up
wait 3");
		foreach (string crack in new[] { "frontcrack", "leftcrack", "rightcrack" }) Assert.True(Alpha(crack) <= 0f, crack);
		Assert.Equal(1.3f, At("righthand").x, 3);
		Assert.Equal(-2.1f, At("crack2").y, 3);
		Assert.Equal(-2.04f, At("crack1").y, 3);
		// Even with the overlapping boxes, no exception text may reach the printed output.
		Assert.DoesNotContain("Exception", Printed);
		Play(null, Next);
		Assert.True(Loaded("scene3"));
	}

	[Fact]
	public void DragClampsTheWelderReturnsAMissAndGivesTheHammerItsColliderBack()
	{
		// Pressed 0.4 above the welder's centre, the pointer can take it past the screen's edges.
		Play("scene1", "wait 1.2\ndown 260 206\nmove 0 0");
		// Moving the pointer to 0 0 and then to 960 640 pins the welder at these limits on each
		// side.
		Assert.Equal(-4.24f, At("welder").x, 3);
		Assert.Equal(-3.3f, At("welder").y, 3);
		Play(null, "move 960 640");
		Assert.Equal(3.64f, At("welder").x, 3);
		Assert.Equal(1.65f, At("welder").y, 3);
		Play(null, "up");
		// On release the welder goes back to the same start point that StartTests checks.
		Assert.Equal(-2.2f, At("welder").x, 3);
		Assert.Equal(-1.54f, At("welder").y, 3);

		// Calls WelderMove6 directly instead of welding every crack, so the hammer can be dragged
		// next.
		GameObject.Find("scene1").GetComponent<scene1>().WelderMove6();
		Play(null, "wait 1.2\ndown 65 50\nmove 430 240\nup");
		GameObject hammer = GameObject.Find("hummer");
		// Just after a hit the hammer has no BoxCollider, and the test expects it back, with Drag,
		// 2.3 s later.
		Assert.Null(hammer.GetComponent<BoxCollider>());
		Play(null, "wait 2.3");
		Assert.NotNull(hammer.GetComponent<Drag>());
		Assert.NotNull(hammer.GetComponent<BoxCollider>());
		Play(null, "down 65 50\nmove 300 300\nup");
		// Released at 300 300, away from any target, the hammer goes back to this point and
		// hummer2 is set.
		Assert.Equal(-4.15f, At("hummer").x, 3);
		Assert.Equal(-2.7f, At("hummer").y, 3);
		Assert.True(GameManager.Instance.hummer2);
	}
}
