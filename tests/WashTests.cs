/*
 * Plays scene5's wash as one long run: shower, sponge, shower again, towel, then the next button.
 * Each tool is dragged onto the car and held, and the test checks the sprite alphas that fade out
 * and fade in after each step.
 */
using UnityEngine;
using Xunit;

public class WashTests : Game
{
	[Fact]
	public void ShowerSpongeShowerTowelThenNextLoadsScene6()
	{
		Play("scene5", "wait 1.1\ndown 780 193");
		Assert.Equal(0.11f, At("Arrow").x, 3);
		Assert.Equal(1f, Alpha("Arrow"));
		// Dragging the shower away and letting go leaves it at x 3 and hides the Arrow.
		Play(null, "move 780 500\nup");
		Assert.Equal(3f, At("shower").x, 3);
		Assert.Equal(0f, Alpha("Arrow"));
		Play(null, "down 780 193\nmove 480 220\nwait 1");
		Assert.True(GameObject.Find("drop").GetComponent<ParticleSystem>().isPlaying);
		Assert.True(GameObject.Find("s_sound").GetComponent<AudioSource>().isPlaying);
		// Part way through, the car's alpha lies strictly between fully shown and fully faded.
		Assert.InRange(Alpha("car"), 0.01f, 0.99f);
		// The press at 80 120 picks up the next tool, held 5.7 s until car is gone and s1 fully
		// shown.
		Play(null, "wait 2.5\nup\nwait 1.3\ndown 80 120\nmove 480 220\nwait 5.7\nup");
		Assert.True(Alpha("car") <= 0f);
		Assert.True(Alpha("s1") >= 1f);
		Play(null, "wait 1.3\ndown 780 193\nmove 480 220\nwait 8.5\nup");
		Assert.True(Alpha("car1") <= 0f);
		Assert.True(Alpha("s1") <= 0f);
		Assert.True(Alpha("d1") >= 1f);
		Play(null, "wait 1.8\ndown 830 241\nmove 480 220\nwait 6.5\nup\nwait 0.4");
		Assert.True(Alpha("d1") <= 0f);
		Play(null, "down 880 60\nup\nwait 2");
		Assert.True(Loaded("scene6"));
	}
}
