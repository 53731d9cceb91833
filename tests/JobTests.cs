/*
 * Drives the scene through Example.Play, one input line per call, and checks positions, angles,
 * cameras, help text and GUI draws as strings. The constructor rebuilds the scene before each
 * case, but Build leaves static fields such as Crosshair.OriginalOn alone, so a case that changes
 * one sets it back. All cases share GameObject.all and the static Input, so parallel runs are
 * turned off.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	public JobTests()
	{
		Example.Build();
	}

	static void Play(params string[] lines)
	{
		foreach (string line in lines)
			Example.Play(line);
	}

	static Transform Find(string name) => GameObject.Find(name).transform;
	static string CurrentCamera => GameObject.Find("Scripts").GetComponent<CameraHandler>().curCam.name;
	static string Pose(string name) => Find(name).position + " " + Find(name).eulerAngles;
	/// <summary>
	/// Help counts as shown only when both the text and its backing are enabled.
	/// </summary>
	static bool HelpShown => GameObject.Find("Help Text").GetComponent<GUIText>().enabled && GameObject.Find("Help Text Backing").GetComponent<GUIText>().enabled;

	[Fact]
	public void CrosshairIsDrawnAtTheScreenCentreOnlyWhileOn()
	{
		Play("");
		// A 32 by 32 texture centred on 800 by 600: (800 - 32) / 2 = 384 and (600 - 32) / 2 = 284.
		Assert.Equal(new[] { "crosshair at (384, 284, 32, 32)" }, GUI.drawn);
		Crosshair.OriginalOn = false;
		Play("");
		// Restored before the assert, so a failure cannot leave it off for later cases.
		Crosshair.OriginalOn = true;
		Assert.Empty(GUI.drawn);
	}

	[Fact]
	public void StatueWalksLevelAlongItsFacingAndTurnsWithTheMouse()
	{
		Play("W frames=10");
		// Ten frames give 1.20, or 0.12 per frame, with the height kept at 1.
		Assert.Equal("(0.00, 1.00, 1.20)", Find("Statue").position.ToString());
		Play("mouse=18,-2", "W frames=10");
		Assert.Equal("(10.00, 90.00, 0.00)", Find("Statue").eulerAngles.ToString());
		// Pitched 10 degrees, it still walks level: 1.20 times cos 10 degrees is about 1.18, along
		// x, the new facing.
		Assert.Equal("(1.18, 1.00, 1.20)", Find("Statue").position.ToString());
	}

	[Fact]
	public void DogWalksBobbingSlowsWithSAndTurnsWhileControlled()
	{
		Play("click", "W frames=10");
		Assert.Equal("(0.00, 1.04, 7.20)", Find("Dog").position.ToString());
		Play("S mouse=18,0", "mouse=0,-2");
		Assert.Equal("(0.00, 1.03, 7.17)", Find("Dog").position.ToString());
		Assert.Equal("(10.00, 90.00, 0.00)", Find("Dog").eulerAngles.ToString());
	}

	[Fact]
	public void BirdFliesForwardFlapsInWavesSinksAndDivesWhileControlled()
	{
		// Turning 90 degrees aims the statue at the bird at x 6 before the click.
		Play("mouse=18,0", "click", "W");
		Assert.Equal("(6.00, 0.60, 0.12)", Find("Bird").position.ToString());
		Play("Space frames=13");
		Assert.Equal("(6.00, 2.09, 0.12)", Find("Bird").position.ToString());
		Play("LeftShift mouse=18,0");
		Assert.Equal("(6.00, 1.65, 0.12)", Find("Bird").position.ToString());
		Assert.Equal("(0.00, 18.00, 0.00)", Find("Bird").eulerAngles.ToString());
	}

	[Fact]
	public void CreaturesStayPutWhileNotControlled()
	{
		Play("mouse=18,0", "click", "W Space mouse=18,-2 frames=5");
		// Input reaches only the controlled bird: the statue keeps its earlier turn, and the dog
		// and butterfly stay put.
		Assert.Equal("(0.00, 1.00, 0.00) (0.00, 90.00, 0.00)", Pose("Statue"));
		Assert.Equal("(0.00, 1.00, 6.00) (0.00, 0.00, 0.00)", Pose("Dog"));
		Assert.Equal("(-6.00, 1.00, 0.00) (0.00, 0.00, 0.00)", Pose("Butterfly"));
	}

	[Fact]
	public void ButterflyRisesSinksAndFlutters()
	{
		Butterfly butterfly = Find("Butterfly").GetComponent<Butterfly>();
		Play("mouse=-18,0", "click", "Space frames=10");
		Assert.Equal("(-6.00, 1.10, 0.00)", Find("Butterfly").position.ToString());
		Play("Space LeftShift frames=5", "W Space");
		Assert.Equal("(-6.00, 1.06, 0.12)", Find("Butterfly").position.ToString());
		Play("frames=11");
		Assert.Equal(27.5f, butterfly.modifier);
		Play("frames=2");
		Assert.Equal(-2.5f, butterfly.modifier);
	}

	[Fact]
	public void AppleDropsByItsGravityEachFrame()
	{
		Play("frames=10");
		// From height 5 to 4.90 in ten frames: 0.01 per frame.
		Assert.Equal("(3.00, 4.90, 3.00)", Find("Apple").position.ToString());
	}

	[Fact]
	public void CameraStartsOnTheHumanCameraAndGlidesToTheSelectedOne()
	{
		Play("");
		Assert.Equal(new[] { "Human Camera" }, GameObject.FindGameObjectsWithTag("Camera").Where(c => c.camera.enabled).Select(c => c.name));
		Assert.Equal("(0.00, 1.00, 0.00)", Camera.main.transform.position.ToString());
		// Counting the click frame, 39 frames leave the glide running and 41 finish it.
		Play("click", "frames=38");
		Assert.Equal("Human Camera", CurrentCamera);
		Assert.True(GameObject.Find("Transition Camera").camera.enabled);
		Play("frames=2");
		Assert.Equal("Dog Camera", CurrentCamera);
		Assert.Equal("(0.00, 1.00, 6.00)", Camera.main.transform.position.ToString());
		Assert.False(GameObject.Find("Transition Camera").camera.enabled);
	}

	[Fact]
	public void AClickDuringAGlideIsIgnored()
	{
		// The last asserts show the first click picked the butterfly; the second, made mid-glide,
		// changes nothing.
		Play("mouse=18,0", "S frames=100", "click", "W Space frames=5");
		Assert.True(HelpShown);
		Play("click", "Space frames=60");
		Assert.Equal("Butterfly", RayCast.currentObject.name);
		Assert.Equal("Butterfly Camera", CurrentCamera);
	}

	[Fact]
	public void AimingAtAnotherCreatureShowsHelpAndAClickHandsControlToIt()
	{
		Play("");
		Assert.True(HelpShown);
		Assert.Equal("Statue", RayCast.currentObject.name);
		Play("click");
		// Control swaps colliders: the controlled creature's CharacterController is on and its
		// BoxCollider off, and the statue's the other way round.
		Assert.Equal("Dog", RayCast.currentObject.name);
		Assert.True(Find("Dog").GetComponent<CharacterController>().enabled);
		Assert.False(Find("Dog").GetComponent<BoxCollider>().enabled);
		Assert.False(Find("Statue").GetComponent<CharacterController>().enabled);
		Assert.True(Find("Statue").GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void AimingAtTheGroundOrAtNothingShowsNoHelpAndAClickChangesNothing()
	{
		// Aiming 10 degrees down meets only the ground; a further 180 degrees with level pitch
		// then aims at empty space behind.
		Play("mouse=0,-2", "click");
		Assert.False(HelpShown);
		Play("mouse=36,2", "click");
		Assert.False(HelpShown);
		Assert.Equal("Statue", RayCast.currentObject.name);
		Assert.Equal("Human Camera", CurrentCamera);
	}

	[Fact]
	public void ButterflyCameraEnlargesTheWorldAndSwitchingAwayShrinksItBack()
	{
		Play("mouse=-18,0", "click", "Space frames=50");
		Assert.Equal("Butterfly Camera", CurrentCamera);
		// The dog's world position and scale grow a hundredfold from (0, 1, 6) and 1, while its
		// camera child keeps local scale 1.
		Assert.Equal("(0.00, 100.00, 600.00) (100.00, 100.00, 100.00)", Find("Dog").position + " " + Find("Dog").localScale);
		Assert.Equal("(1.00, 1.00, 1.00)", Find("Dog Camera").localScale.ToString());
		Play("Space LeftShift mouse=90,0", "W Space LeftShift frames=450", "click");
		Assert.Equal("Statue", RayCast.currentObject.name);
		Assert.Equal("(0.00, 1.00, 6.00) (1.00, 1.00, 1.00)", Find("Dog").position + " " + Find("Dog").localScale);
	}

	[Fact]
	public void MenuSetsTheTitleFontSizeAtStart()
	{
		Assert.Equal(60, GameObject.Find("Title").GetComponent<GUIText>().fontSize);
	}
}
