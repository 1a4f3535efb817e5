/*
 * Covers the start of scene1: the welder coming in, dragging it and letting go, presses that hit
 * nothing, and how the command reader handles bad input. Each test loads scene1 and checks
 * positions, the Arrow's alpha, components and GameManager flags.
 */
using UnityEngine;
using Xunit;

public class StartTests : Game
{
	[Fact]
	public void WelderComesInDraggable()
	{
		// After 1.2 s the welder is in place with Drag and BoxCollider, and welder1 is set.
		Play("scene1", "wait 1.2");
		Assert.Equal(-2.2f, At("welder").x, 3);
		Assert.Equal(-1.54f, At("welder").y, 3);
		Assert.NotNull(GameObject.Find("welder").GetComponent<Drag>());
		Assert.NotNull(GameObject.Find("welder").GetComponent<BoxCollider>());
		Assert.True(GameManager.Instance.welder1);
	}

	[Fact]
	public void PointerDragsTheWelderAndReleaseSnapsItBack()
	{
		Play("scene1", "wait 1.2\ndown 260 166\nmove 300 300");
		Assert.Equal(-1.8f, At("welder").x, 3);
		Assert.Equal(-0.2f, At("welder").y, 3);
		// The Arrow shows only while the welder is held, and drops back to alpha 0 on release.
		Assert.Equal(1f, Alpha("Arrow"));
		Play(null, "up");
		Assert.Equal(-2.2f, At("welder").x, 3);
		Assert.Equal(-1.54f, At("welder").y, 3);
		Assert.Equal(0f, Alpha("Arrow"));
	}

	[Fact]
	public void PressOnEmptySpaceOrOnAButtonNotGrownInDoesNothing()
	{
		// The press at 700 500 hits nothing. The tap at 880 60 comes before the next button has
		// grown in, so after 1.1 s the scene is still scene1.
		Play("scene1", "wait 1.2\ndown 700 500\nmove 100 100\nup\ndown 880 60\nup\nwait 1.1");
		Assert.Equal(-2.2f, At("welder").x, 3);
		Assert.Equal(0f, Alpha("Arrow"));
		Assert.False(GameObject.Find("st1").GetComponent<ParticleSystem>().isPlaying);
		Assert.True(Loaded("scene1"));
	}

	[Fact]
	public void BadCommandsAndUnknownNamesAreToldAndPlayGoesOn()
	{
		// Unknown verbs, bad numbers and unknown names are each printed, while comment and blank
		// lines are passed over. The final wait still runs, so welder1 gets set.
		Play("scene1", "jump 3\nwait soon\nshow nobody\n# a comment\n\nwait 1.2");
		Assert.Contains("bad command: jump 3", Printed);
		Assert.Contains("bad command: wait soon", Printed);
		Assert.Contains("no object named nobody", Printed);
		Assert.True(GameManager.Instance.welder1);
	}
}
