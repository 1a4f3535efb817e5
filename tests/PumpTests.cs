/*
 * Plays scene3's tyre pump through the Game harness. Each test loads the scene once, then passes a
 * null scene so later commands keep playing the same scene and GameManager. The assertions check
 * the needle, bike sprite, pump and Arrow positions and the GameManager pump count at each stage.
 */
using UnityEngine;
using Xunit;

public class PumpTests : Game
{
	static tk2dButton Road()
	{
		return GameObject.Find("road").GetComponent<tk2dButton>();
	}

	[Fact]
	public void FourTapsFillBothTyresThenNextLoadsScene5()
	{
		Play("scene3", "wait 1.5\ndown 498 281\nup\nwait 1");
		Assert.Equal(-90f, GameObject.Find("neddle").transform.localEulerAngles.z, 0);
		Assert.True(GameObject.Find("pumps").GetComponent<AudioSource>().isPlaying);
		// The second tap comes 1.3 s after the first fill's wait. The test expects the bike to
		// change sprite and the road button to come on.
		Play(null, "wait 1.3\ndown 498 281\nup\nwait 3.8");
		Assert.Equal("bike 2", GameObject.Find("bike").GetComponent<tk2dSprite>().spriteName);
		Assert.Equal(-2.6f, At("pump").x, 3);
		Assert.Equal(-3.17f, At("Arrow").x, 3);
		Assert.Equal(1f, Alpha("Arrow"));
		Assert.True(Road().enabled);
		// The third and fourth taps are at a different point, 2.3 s apart. Together with the two
		// before, they bring pump to 4.
		Play(null, "down 170 281\nup\nwait 2.3\ndown 170 281\nup\nwait 3.5");
		Assert.Equal("bike 1", GameObject.Find("bike").GetComponent<tk2dSprite>().spriteName);
		Assert.Equal(-8f, At("pump").x, 3);
		Assert.Contains("ads: Unity ad shown", Printed);
		Play(null, "down 880 60\nup");
		Assert.True(GameObject.Find("partSound").GetComponent<AudioSource>().isPlaying);
		Play(null, "wait 2");
		Assert.True(Loaded("scene5"));
		Assert.Equal(4, GameManager.Instance.pump);
	}

	[Fact]
	public void TapWhileTheFirstTyreFillsIsIgnored()
	{
		// The second tap comes 2.3 s after the first, and the test expects the road button still
		// off after it.
		Play("scene3", "wait 1.5\ndown 498 281\nup\nwait 2.3\ndown 498 281\nup\nwait 0.5");
		Assert.False(Road().enabled);
		// A further tap at this point still leaves pump at 2.
		Play(null, "down 498 281\nup");
		Assert.Equal(2, GameManager.Instance.pump);
	}
}
