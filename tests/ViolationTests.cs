/*
 * Checks each traffic violation detector against a rig the constructor builds: a played Level,
 * three inactive CCTV cameras, two UI items and an inactive frame. Watching means the frame and
 * cameras are on and the UI is hidden, and Back is the reverse. Alert gives the shown sprite's
 * 1-based index or 0, and Alerts counts plays of the first audio clip. Each test waits 0.2 s to
 * reach Watching, triggers a check, then times the alert.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ViolationTests : EngineTest
{
	Level l;
	GameObject[] cams, ui;
	GameObject frame;

	public ViolationTests ()
	{
		l = new Level ().Play ();
		(cams, ui, frame) = (Scene.Objs (3, false), Scene.Objs (2), Scene.Obj ("Frame", false));
		foreach (var c in cams) c.AddComponent<Camera> ();
	}

	Camera Cam (int i) => cams [i].GetComponent<Camera> ();
	/// <summary>
	/// IndexOf returns -1 for an unlisted sprite, so 0 means no dialog or an unknown sprite. The
	/// first sprite in alerts reads as 1.
	/// </summary>
	int Alert () => l.dm.alertDialogue.activeSelf ? Array.IndexOf (l.dm.alerts, l.dm.alertDialogue.GetComponent<Image> ().sprite) + 1 : 0;
	int Alerts () => l.audio.oneShots.Count (c => c == l.dm.audio_clip [0]);
	bool Watching () => frame.activeSelf && cams.All (c => c.activeSelf) && !ui.Any (u => u.activeSelf);
	bool Back () => !frame.activeSelf && !cams.Any (c => c.activeSelf) && ui.All (u => u.activeSelf);
	/// <summary>
	/// Compares the camera's forward with the unit direction to the car at z 10.
	/// </summary>
	bool Framed (int i) => Vector3.Distance (cams [i].transform.forward, (Vector3.forward * 10 - cams [i].transform.position).normalized) < 1e-3f;

	/// <summary>
	/// Places the car at z 10 and the cameras at x 1, 2 and 3, so each camera has a distinct
	/// direction to the car.
	/// </summary>
	T Car<T> () where T : Component
	{
		var car = Scene.Add<T> ("Car");
		car.transform.position = Vector3.forward * 10;
		for (int i = 0; i < 3; i++) cams [i].transform.position = new Vector3 (i + 1, 5, 0);
		return car;
	}

	/// <summary>
	/// Dismisses the alert and runs 0.2 s, so a repeated check can be seen to add no second alert.
	/// </summary>
	void Ok () { l.dm.AlertOkBtn (); Run (0.2f); }

	[Fact]
	public void RedLightPassedRaisesTheSignalAlertAndItsCameraFramesTheCar ()
	{
		var v = Car<TrafficViolation> ();
		(v.cctv_cam, v.cameraFrame, v.UiItems, v.red_signal) = (new[] { Cam (0), Cam (1), Cam (2) }, frame, ui, Scene.Objs (3));
		// With red_signal 0 off, CheckSignalViolation raises nothing. CheckSignalViolation2 raises
		// alert 1 between 1.9 and 2.1 seconds later.
		v.red_signal [0].SetActive (false);
		Run (0.2f);
		Assert.True (Watching ());
		v.CheckSignalViolation ();
		Run (3);
		Assert.Equal (0, Alert ());
		v.CheckSignalViolation2 ();
		Run (1.9f);
		Assert.Equal (0, Alert ());
		Run (0.2f);
		Assert.Equal ((1, 32f, true), (Alert (), Cam (2).fieldOfView, Framed (2)));
		Assert.True (Back ());
		// Camera 2 zooms to 32 while camera 0 is expected to stay at 60.
		Assert.Equal (60f, Cam (0).fieldOfView);
	}

	[Fact]
	public void OverSpeedAlertsASecondLaterWithCameraZeroOnTheCar ()
	{
		var v = Car<OverSpeed> ();
		(v.cctvCams, v.cameraFrame, v.UiItems) = (cams, frame, ui);
		Run (0.2f);
		Assert.True (Watching ());
		v.CheckOverSpeed ();
		Run (0.8f);
		Assert.Equal (0, Alert ());
		// The overspeed alert arrives between 0.8 and 1.1 s after the check.
		Run (0.3f);
		Assert.Equal ((2, 32f, true, true), (Alert (), Cam (0).fieldOfView, Framed (0), Back ()));
	}

	[Fact]
	public void SeatBeltAlertsOnce ()
	{
		var v = Car<SeatBeltViolation> ();
		(v.cctv_Cams, v.cameraFrame, v.UiItems) = (cams, frame, ui);
		Run (0.2f);
		Assert.True (Watching ());
		v.SeatBeltCheck ();
		// The seat-belt alert is immediate. After Ok, a second check adds no sound, so Alerts
		// stays at 1.
		Assert.Equal ((3, true), (Alert (), Back ()));
		Ok ();
		v.SeatBeltCheck ();
		Assert.Equal (1, Alerts ());
	}

	[Fact]
	public void WrongLaneAlertsAtOnceAndCameraOneFollows ()
	{
		var v = Car<WrongLane> ();
		(v.cctvCams, v.cameraFrame, v.UiItems) = (cams, frame, ui);
		Run (0.2f);
		Assert.True (Watching ());
		v.WrongLaneCheck ();
		Assert.Equal ((4, true), (Alert (), Back ()));
		Ok ();
		v.WrongLaneCheck ();
		Assert.Equal ((1, true), (Alerts (), Framed (1)));
	}

	[Fact]
	public void WrongWayAlertsOnce ()
	{
		var v = Car<WrongWay> ();
		(v.cctvCams, v.cameraFrame, v.UiItems) = (cams, frame, ui);
		Run (0.2f);
		Assert.True (Watching ());
		v.WrongLaneCheck ();
		Assert.Equal ((5, true), (Alert (), Back ()));
		Ok ();
		v.WrongLaneCheck ();
		Assert.Equal ((1, true), (Alerts (), Framed (1)));
	}

	[Fact]
	public void OverTakeAlertsTwoSecondsLater ()
	{
		var v = Car<OverTake> ();
		(v.cctvCams, v.cameraFrame, v.UiItems) = (cams, frame, ui);
		Run (0.2f);
		Assert.True (Watching ());
		// Two calls still give one alert two seconds later, with camera 0 at 35.
		v.WrongLaneCheck ();
		v.WrongLaneCheck ();
		Run (1.9f);
		Assert.Equal (0, Alert ());
		Run (0.2f);
		Assert.Equal ((6, 35f, true, 1), (Alert (), Cam (0).fieldOfView, Back (), Alerts ()));
	}

	[Fact]
	public void AccidentBlastsHidesAndAlertsOnceAndAPersonHitAlertsSeven ()
	{
		var v = Car<AccidentViolation> ();
		(v.cctvCams, v.CameraFrame, v.UiItems, v.target) = (cams, frame, ui, Scene.Add<Rigidbody> ("Target"));
		Run (0.2f);
		Assert.True (Watching ());
		// todestroy launches the target upward. The target is hidden between 2.1 and 2.4 s, when
		// alert 8 appears.
		v.SendMessage ("OnTriggerEnter", Box ("todestroy", Vector3.zero, Vector3.one));
		Assert.True (v.target.velocity.y > 0);
		Run (2.1f);
		Assert.True (v.target.gameObject.activeSelf);
		Run (0.3f);
		Assert.Equal ((false, 8, true), (v.target.gameObject.activeSelf, Alert (), Back ()));
		Ok ();
		Assert.Equal (1, Alerts ());
		v.target.gameObject.SetActive (true);
		// destroyperson hides the target at once, and DestroyPerson raises alert 7.
		v.SendMessage ("OnTriggerEnter", Box ("destroyperson", Vector3.zero, Vector3.one));
		Assert.False (v.target.gameObject.activeSelf);
		v.DestroyPerson ();
		Assert.Equal ((7, true), (Alert (), Back ()));
	}

	[Fact]
	public void CriminalCloseBehindOrAsideEndsTheLevelOnce ()
	{
		Car<CaptureVehicle> ();
		// An untagged box is ignored. A criminal at x 5 beside the car is too far, but at x 3 it
		// ends the level and sets levels to 1.
		var thief = Box ("Untagged", new Vector3 (0, 0, 7), Vector3.one);
		Run (0.2f);
		Assert.False (l.gc.Gamedialoge.activeSelf);
		thief.tag = "criminal";
		thief.transform.position = new Vector3 (5, 0, 10);
		Run (0.2f);
		Assert.False (l.gc.Gamedialoge.activeSelf);
		thief.transform.position = new Vector3 (3, 0, 10);
		Run (0.2f);
		Assert.True (l.gc.Gamedialoge.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("levels"));
	}
}
