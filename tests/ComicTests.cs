/*
 * Drives the comic scene through the Play helpers. One test opens on the newest page after saved
 * progress and pages back with the controls. The other shows a lone page whose GUI scrolls by
 * dragging between fixed limits.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 10: the comic.</summary>
public class ComicTests : Play
{
	[Fact]
	public void ANewPageOpensFirstAndTheControlsTurnPagesAndExitToTheMenu()
	{
		// With 100 grass and lastPageShown 1, a newer page is waiting, so the comic opens on it as
		// page 3 with forward hidden and back and GetMore active.
		Saved("ShownIntro", 1);
		Saved("currentGrass", 100);
		Saved("lastPageShown", 1);
		Start("Comic");
		Assert.Equal("3", Text("PageNumber"));
		Assert.False(Find("forward").activeInHierarchy);
		Assert.True(Find("back").activeInHierarchy);
		Assert.True(Find("GetMore").activeInHierarchy);
		Tap("back");
		Assert.Equal("2", Text("PageNumber"));
		Assert.True(Find("forward").activeInHierarchy);
		Assert.False(Find("GetMore").activeInHierarchy);
		Tap("back");
		Assert.False(Find("back").activeInHierarchy);
		Tap("exit");
		Wait(2.1f);
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void ASinglePageHidesTheControlsAndScrollsWithinItsLimits()
	{
		Start("Comic");
		Assert.False(Find("forward").activeInHierarchy);
		Assert.False(Find("PageNumber").activeInHierarchy);
		Assert.True(Find("ScrollArrow").activeInHierarchy);
		Host.Down("GUI");
		Wait(0.1f);
		Host.Move("GUI", 0, 1);
		Wait(0.1f);
		float y = Find("GUI").transform.position.y;
		// The drag moves the GUI within 0 to -15 and hides the scroll arrow, and twenty further
		// drags stop it at -15.
		Assert.InRange(y, -15, -0.01f);
		Assert.False(Find("ScrollArrow").activeInHierarchy);
		for (int i = 0; i < 20; i++)
		{
			Host.Move("GUI", 0, 5);
			Wait(0.05f);
		}
		Assert.Equal(-15, Find("GUI").transform.position.y, 3);
		Host.Up("GUI");
		Wait(0.1f);
	}
}
