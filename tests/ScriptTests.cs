/*
 * Runs the three scripts through Program's Frame, one input line per frame, and checks the state
 * they leave behind. The tests cover the screen orientation chosen from device tilts, the FixSize
 * scale that follows the slider one Update late, the parents turning about their pivots on
 * sideways swipes, and the Open animation's speed and weight on vertical swipes.
 */
using System;
using UnityEngine;
using Xunit;

// The scripts run through example/Program.cs as the host runs them; one class, so the static Input never runs in parallel.
public class ScriptTests {
	private Program program = new Program();

	private void Frames(params string[] lines) {
		foreach (string line in lines)
			program.Frame(line);
	}

	[Fact]
	public void CameraRotationFollowsOnlyLandscapePoses() {
		Frames("tilt LandscapeLeft");
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		Frames("tilt LandscapeRight");
		Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
		Frames("tilt Portrait", "tilt FaceUp");
		Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
	}

	[Fact]
	public void FixSizeScalesWithTheSliderAtTheNextUpdate() {
		Frames("");
		Assert.Equal(new Vector3(0.7f, 0.7f, 0.7f), program.fixSize.transform.localScale);
		// The press lands on the slider in OnGUI, which runs after this frame's Update, so the
		// scale stays 0.7 until the next frame.
		Frames("press 1080 675");
		Assert.Equal(0.7f, program.fixSize.transform.localScale.x);
		Frames("");
		Assert.Equal(new Vector3(1, 1, 1), program.fixSize.transform.localScale);
	}

	// Each parent starts 1 before its pivot on z; one frame at the swipe's speed turns it by 3 degrees.
	private void AssertTurned(float degrees) {
		for (int i = 0; i < 2; i++) {
			Vector3 parent = program.rotate.objects[i].parent.position, pivot = program.rotate.pivot[i].position;
			// For 3 degrees this expects offsets of about -0.0523 on x and -0.9986 on z, matched
			// to four decimal places.
			Assert.Equal(-Math.Sin(degrees * Math.PI / 180), parent.x - pivot.x, 4);
			Assert.Equal(-Math.Cos(degrees * Math.PI / 180), parent.z - pivot.z, 4);
		}
	}

	[Fact]
	public void RotateTurnsEachParentAboutItsPivotOnASidewaysSwipe() {
		// The first touch has a zero delta and the second a delta of (-10, 0), and neither frame
		// turns anything yet.
		Frames("touch 100 100", "touch 90 100");
		AssertTurned(0);
		Frames("touch 80 100");
		Assert.Equal(Rotate.SwipeDirection.Left, program.rotate.Swipe);
		AssertTurned(3);
		// The empty frames clear the touch, so the next touch starts again from a zero delta, and
		// a Right swipe at the same speed turns the parents back to 0 degrees.
		Frames("", "", "touch 100 100", "touch 110 100", "touch 120 100");
		Assert.Equal(Rotate.SwipeDirection.Right, program.rotate.Swipe);
		AssertTurned(0);
		Frames("", "touch 100 100", "touch 105 105", "touch 110 110");
		Assert.Equal(Rotate.SwipeDirection.Up, program.rotate.Swipe);
		AssertTurned(0);
	}

	[Fact]
	public void RotatePlaysOpenUpAndBackOnVerticalSwipes() {
		Frames("touch 100 100", "touch 100 110", "touch 100 120");
		foreach (Transform o in program.rotate.objects) {
			AnimationState open = o.animation["Open"];
			Assert.Equal((1.5f, 0.5f), (open.speed, open.weight));
			// 0.15 is speed 1.5 times the frame's 0.1 seconds, added once by the host after this
			// frame's Update.
			Assert.Equal(0.15f, open.time, 4);
		}
		for (int i = 0; i < 20; i++)
			Frames("touch 100 120");
		AnimationState first = program.rotate.objects[0].animation["Open"];
		Assert.Equal(0, first.speed);
		// Time moves in steps of 0.15, so the stop falls on one step inside this range rather than
		// at an exact value.
		Assert.InRange(first.time, 1.8f - 1e-4f, 1.95f + 1e-4f);
		Frames("", "touch 100 120", "touch 100 110", "touch 100 100");
		Assert.Equal(Rotate.SwipeDirection.Down, program.rotate.Swipe);
		Assert.Equal((-1.5f, 1f), (first.speed, first.weight));
		Frames("");
		Assert.Equal(0, first.speed);
		// An empty frame zeroes both rotation speeds.
		Assert.Equal(new float[2], program.rotate._rotationSpeed);
	}
}
