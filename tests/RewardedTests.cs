/*
 * Covers the rewarded-video second chance. A played Level brings up the rewarded menu either by
 * running out of time or by hitting traffic. The show and cancel button events are then checked
 * for how play resumes or ends.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RewardedTests : EngineTest
{
	[Fact]
	public void AfterATimeOutTheVideoGivesThirtySecondsMore ()
	{
		var l = new Level ().Play ();
		Engine.Frame ();
		Assert.True (l.tt.is_rewarded_video);
		// Running 361 seconds is expected to exhaust the level timer and open the rewarded menu.
		Run (361);
		Assert.True (l.gc.rewarded_menu.activeSelf);
		l.tt.btnEvents ("show");
		Engine.Frame ();
		Assert.Equal ((1f, false, true), (Time.timeScale, l.gc.rewarded_menu.activeSelf, l.gc.Pausebutton.activeSelf));
		Assert.All (l.controls, c => Assert.True (c.activeSelf));
		Assert.Null (GameObject.Find ("TimerGame"));
		Assert.NotNull (GameObject.Find ("MyTimer"));
		// After 10.5 of the 30 extra seconds, 19.5 remain and the display reads 0 and 20. A
		// further 21 seconds passes the end and sets game over again.
		Run (10.5f);
		Assert.Equal (("0", "20"), (l.minutes.text, l.seconds.text));
		Assert.False (l.gc.rewarded_menu.activeSelf);
		Run (21);
		Assert.True (l.gc.rewarded_menu.activeSelf);
		Assert.True (GameController.isGameover);
	}

	[Fact]
	public void AfterACollisionTheVideoGoesOnAndCancelEndsTheLevel ()
	{
		var l = new Level ().Play ();
		var car = Scene.Add<PlayerCollisionDetection> ("Player");
		// An untagged collider is ignored. Only the Traffic tag opens the menu and sets
		// is_Collision.
		car.SendMessage ("OnCollisionEnter", new Collision { collider = Box ("Untagged", Vector3.zero, Vector3.one) });
		Assert.False (l.gc.rewarded_menu.activeSelf);
		car.SendMessage ("OnCollisionEnter", new Collision { collider = Box ("Traffic", Vector3.zero, Vector3.one) });
		Assert.True (l.gc.rewarded_menu.activeSelf && TestingTesting.is_Collision);
		l.tt.btnEvents ("show");
		Engine.Frame ();
		Assert.Equal ((false, false, false), (GameController.isGameover, l.gc.rewarded_menu.activeSelf, TestingTesting.is_Collision));
		Assert.NotNull (GameObject.Find ("TimerGame"));
		var dialog = l.gc.Gamedialoge.GetComponent<Image> ();
		// is_Collision is set by hand before each cancel to pick the dialog sprite: crashed when
		// true, TimeUp when false.
		TestingTesting.is_Collision = true;
		l.tt.btnEvents ("cancel");
		Assert.Equal ((l.gc.crashed, false), (dialog.sprite, l.gc.rewarded_menu.activeSelf));
		TestingTesting.is_Collision = false;
		l.tt.btnEvents ("cancel");
		Assert.Same (l.gc.TimeUp, dialog.sprite);
	}
}
