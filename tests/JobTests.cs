// One test a job, each on a fresh scene, reading what the stand-in prints.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class JobTests
{
	/// <summary>
	/// Captures everything printed from construction onward. Each test gets its own instance and
	/// therefore its own writer, and Frames returns this cumulative text rather than only the
	/// output of the frames it runs.
	/// </summary>
	StringWriter printed = new StringWriter ();

	public JobTests () {
		Console.SetOut (printed);
		Program.Scene ();
	}

	string Frames (int count, string line) {
		for (int i = 0; i < count; i++)
			Program.Frame (line);
		return printed.ToString ();
	}

	[Fact]
	public void BlastTimerShakesThenDestroysTheCrash () {
		// Forty frames are 4.0 s of simulated time, and the ten frames that follow reach 5.0 s.
		Frames (40, "");
		Assert.Equal (20, Camera_Shack.Shake);
		Assert.NotNull (GameObject.Find ("Crash"));
		Frames (10, "");
		Assert.Equal (0, Camera_Shack.Shake);
		Assert.Null (GameObject.Find ("Crash"));
	}

	[Fact]
	public void CameraShackMovesTheCameraWithinShakeAmount () {
		// Shake is set directly. One frame lowers it from 5 to 4.9, and the lower bound of the
		// range checks that the camera actually moved.
		Camera_Shack.Shake = 5;
		Frames (1, "");
		Assert.InRange (GameObject.Find ("Main Camera").camera.transform.localPosition.Length (), 0.0001f, Camera_Shack.ShakeAmount);
		Assert.Equal (4.9f, Camera_Shack.Shake, 0.001f);
	}

	[Fact]
	public void FlashSoundPlaysFootstepsOnF () {
		// An empty result also shows that building the scene printed nothing.
		Assert.Empty (Frames (1, "G"));
		Assert.Contains ("Player: plays footsteps", Frames (1, "F"));
	}

	[Fact]
	public void JumperPlaysAppearThenClearsSoundplayed () {
		GameObject g = new GameObject ("Jumper");
		g.AddComponent<AudioSource> ();
		Jumper jumper = g.AddComponent<Jumper> ();
		jumper.appear = new AudioClip { name = "appear" };
		jumper.soundplayed = true;
		// The coroutine is stepped by hand, bypassing Program's scheduler. The first step plays
		// the clip while soundplayed stays true, and the second step clears it.
		var routine = jumper.update ();
		Assert.True (routine.MoveNext () && jumper.soundplayed);
		Assert.Contains ("Jumper: plays appear", printed.ToString ());
		routine.MoveNext ();
		Assert.False (jumper.soundplayed);
	}

	[Fact]
	public void NextLevelLoadsOnlyForPlayer () {
		// Rock does not exist beforehand, so Frame creates it just to deliver the collision.
		Assert.Empty (Frames (1, "Rock>Exit"));
		Assert.Contains ("level end_of_Demo loaded", Frames (1, "Player>Exit"));
	}

	[Fact]
	public void NoiseCameraFollowsTheMainCamerasFieldOfView () {
		GameObject.Find ("Main Camera").camera.fieldOfView = 30;
		Frames (1, "");
		Assert.Equal (30, GameObject.Find ("Noise_Camera").camera.fieldOfView);
	}

	[Fact]
	public void PickUpRemovesTheDoorHalfASecondLater () {
		// The pickup fires at 0.1 s. The door still exists at 0.5 s and is gone by 0.8 s.
		Frames (1, "Rock>PickUp");
		Frames (4, "");
		Assert.NotNull (GameObject.Find ("door"));
		Frames (3, "");
		Assert.Null (GameObject.Find ("door"));
	}

	[Fact]
	public void TriggerRunsTheCutSceneForPlayer () {
		Assert.Empty (Frames (1, "Rock>Trigger"));
		Assert.Contains ("Breakup: plays death_in_Space", Frames (1, "Player>Trigger"));
		Assert.True (GameObject.Find ("Cut_Camera").camera.enabled);
		Assert.Equal ("Power Nodes Collected 0", GameObject.Find ("fade_out").GetComponent<GUIText> ().text);
		// The trigger fired in frame two (0.2 s). No particle output appears through 1.7 s, and
		// the beam plays in the next frame, at 1.8 s.
		Assert.DoesNotContain ("particles", Frames (15, ""));
		Assert.Contains ("Beam: particles play", Frames (1, ""));
	}
}
