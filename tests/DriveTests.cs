/*
 * Drives scene6 with the player's commands and checks the end of a run: gas carries the car past x
 * 25, the finish stops car, camera and pedals, the end buttons grow in, and replay or home clears
 * GameManager's progress. Taps map from the screen centre (480, 320) at 100 pixels a unit onto the
 * camera, which holds the pedals and buttons, so a tap hits its target wherever the camera has
 * followed the car.
 */
using UnityEngine;
using Xunit;

public class DriveTests : Game
{
	/// <summary>
	/// Sets the first and last welder and hummer flags, both shower flags and a pump count, which
	/// are the fields AssertFlagsCleared reads back.
	/// </summary>
	static void AllFlagsSet()
	{
		GameManager game = GameManager.Instance;
		game.welder1 = game.welder8 = game.shower1 = game.shower2 = game.hummer1 = game.hummer6 = true;
		game.pump = 4;
	}

	static void AssertFlagsCleared()
	{
		GameManager game = GameManager.Instance;
		Assert.False(game.welder1 || game.welder8 || game.shower1 || game.shower2 || game.hummer1 || game.hummer6);
		Assert.Equal(0, game.pump);
	}

	[Fact]
	public void GasDrivesToTheFinishThenRateAndReplayStartOver()
	{
		AllFlagsSet();
		// (860 - 480) / 100 = 3.8 and (80 - 320) / 100 = -2.4, which is the gas pedal's spot on
		// the camera.
		Play("scene6", "down 860 80\nwait 0.1");
		GameObject car = GameObject.Find("car");
		Assert.True(GameObject.Find("cartoon").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(-67f, car.GetComponent<WheelJoint2D>().motor.motorSpeed, 3);
		Assert.Equal("g2", GameObject.Find("gas").GetComponent<tk2dSprite>().spriteName);
		Assert.InRange(At("car").x, 0f, 25f);
		// The camera follows one frame behind: a frame at speed 73.7 is 1.23 units.
		Assert.InRange(At("car").x - At("tk2dCamera").x, 0f, 1.3f);
		Play(null, "wait 0.4\nup");
		Assert.True(At("car").x >= 25f);
		Assert.Same(car.transform, GameObject.Find("tk2dCamera").transform.parent);
		Assert.False(GameObject.Find("tk2dCamera").GetComponent<cameraFollow>().enabled);
		Assert.False(car.GetComponent<wheelmOve>().enabled);
		Assert.False(GameObject.Find("gas").GetComponent<tk2dButton>().enabled);
		Play(null, "wait 2.9");
		Assert.Equal(1f, GameObject.Find("replay").transform.localScale.x, 3);
		Assert.Equal(0f, GameObject.Find("gas").transform.localScale.x, 3);
		Assert.Contains("ads: Chartboost shown", Printed);
		// (480, 320) is the camera's centre, where rate sits; (630, 320) lies 1.5 units right of
		// it, on replay.
		Play(null, "down 480 320\nup");
		Assert.Contains("ads: store rating page opened", Printed);
		Play(null, "down 630 320\nup");
		Assert.True(Loaded("scene1"));
		AssertFlagsCleared();
	}

	[Fact]
	public void BrakeStopsTheCarShortOfTheFinishAndHomeStartsOver()
	{
		AllFlagsSet();
		// (740, 80) maps to 2.6 units right of the camera, on the brake pedal.
		Play("scene6", "down 860 80\nup\ndown 740 80");
		float stopped = At("car").x;
		Assert.True(stopped < 25f);
		Assert.True(GameObject.Find("brake").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("b2", GameObject.Find("break").GetComponent<tk2dSprite>().spriteName);
		Play(null, "up\nwait 1");
		Assert.Equal(stopped, At("car").x);
		Assert.Equal("b1", GameObject.Find("break").GetComponent<tk2dSprite>().spriteName);
		// (330, 320) maps to 1.5 units left of the camera's centre, on the home button.
		Play(null, "down 860 80\nwait 0.5\nup\nwait 2.9\ndown 330 320\nup");
		Assert.Contains("scene: menu", Printed);
		Assert.Null(GameObject.Find("car"));
		AssertFlagsCleared();
	}
}
