/*
 * Checks the construction vehicles. Scrollbar and slider values turn or slide the excavator,
 * loader, dumper and crane parts over stepped frames, and tagged marker boxes move the truck
 * through its tasks to the level's end. A tow contact builds a single CharacterJoint. Turned
 * reduces a part's rotation to a signed angle, so each check reads how far, and which way, a part
 * moved toward a given end rotation.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ConstructionTests : EngineTest
{
	/// <summary>
	/// Angle from identity, positive when the part is nearer end than identity is: 13 degrees
	/// turned toward Euler(0, -80, 0) leaves 67 to go, under 80, so +13.
	/// </summary>
	static float Turned (Transform t, Quaternion end) => Quaternion.Angle (Quaternion.identity, t.localRotation) * (Quaternion.Angle (t.localRotation, end) < Quaternion.Angle (Quaternion.identity, end) ? 1 : -1);
	static Transform[] Parts (int n) => Scene.Objs (n).Select (o => o.transform).ToArray ();
	static Scrollbar[] Scrollers (params float[] values) => values.Select (v => { var s = Scene.Add<Scrollbar> (); s.value = v; return s; }).ToArray ();

	[Fact]
	public void ExcavatorScrollersTurnThePartsAndTheChainsMoveTheTrack ()
	{
		var e = Scene.Add<ExcavatorHandler> ();
		var p = Parts (4);
		var s = Scrollers (0, 1, 0.5f, 0.2f);
		(e.BaseBody, e.UpperPart, e.FrontArm, e.Holder) = (p [0], p [1], p [2], p [3]);
		(e.BasebodyScroller, e.UpperpartScroller, e.FrontArmScroller, e.HolderScroller) = (s [0], s [1], s [2], s [3]);
		var track = Scene.Add<OceanMovement> ().gameObject.AddComponent<Renderer> ();
		Run (1);
		// After one second, each part whose scroller is off 0.5 has turned about 13 degrees toward
		// its stop, and the one at 0.5 has not moved; 0.2 moves as far as 0 and 1 do.
		Assert.Equal (13, Turned (p [0], Quaternion.Euler (0, -80, 0)), 1);
		Assert.Equal (13, Turned (p [1], Quaternion.Euler (-40, 0, 0)), 1);
		Assert.Equal (0, Turned (p [2], Quaternion.identity), 1);
		Assert.Equal (13, Turned (p [3], Quaternion.Euler (40, 0, 0)), 1);
		Run (10);
		// Ten more seconds bring the upper part to its 40-degree stop and no further.
		Assert.Equal (40, Turned (p [1], Quaternion.Euler (-40, 0, 0)), 1);
		e.Neutral ();
		Assert.All (s, x => Assert.Equal (0.5f, x.value));
		// The chain scrolls the track texture's y offset with Time.time, negated in reverse and
		// back to zero once stopped.
		e.ForwardMoveChain ();
		Engine.Frame ();
		Assert.Equal (Time.time, track.material.mainTextureOffset.y, 3);
		e.ReverseMoveChain ();
		Assert.Equal ((false, true), (ExcavatorHandler.isForward, ExcavatorHandler.isReverse));
		Engine.Frame ();
		Assert.Equal (-Time.time, track.material.mainTextureOffset.y, 3);
		e.ForwardStopChain ();
		Engine.Frame ();
		Assert.Equal (0, track.material.mainTextureOffset.y);
	}

	[Fact]
	public void LoaderAndDumperTurnTheirPartsAndParkingOverEndsTheLevelOnce ()
	{
		var loader = Scene.Add<LoaderController> ();
		var dumper = Scene.Add<DumperController> ();
		var p = Parts (4);
		var s = Scrollers (1, 0, 0, 1);
		(loader.Arm, loader.Holder, loader.ArmScroller, loader.HolderScroller) = (p [0], p [1], s [0], s [1]);
		(dumper.BackBody, dumper.BackDoor, dumper.BackBodyScroller, dumper.BackDoorScroller) = (p [2], p [3], s [2], s [3]);
		p [3].localRotation = Quaternion.Euler (-30, 0, 0);
		Run (2);
		// Rounded: the arm and holder turned 10 degrees toward their ends in two seconds, the back
		// body its whole 20, and the back door 20 away from its starting -30.
		Assert.Equal (new[] { 10f, 10, 20, 20 }, new[] { Turned (p [0], Quaternion.Euler (-50, 0, 0)), Turned (p [1], Quaternion.Euler (35, 0, 0)),
			Turned (p [2], Quaternion.Euler (-20, 0, 0)), Quaternion.Angle (p [3].localRotation, Quaternion.Euler (-30, 0, 0)) }.Select (a => (float)System.Math.Round (a)));
		loader.Neutral ();
		dumper.Neutral ();
		// After Neutral, a further second leaves every rotation exactly as it was.
		var held = p.Select (x => x.localRotation).ToArray ();
		Run (1);
		Assert.Equal (held, p.Select (x => x.localRotation));

		var l = new Level ().Play ();
		var truck = Scene.Add<DumperDetection> ("Dumper");
		truck.gameObject.AddComponent<Rigidbody> ();
		truck.transform.position = Vector3.up * 2;
		var marker = Box ("parkingover", Vector3.zero, Vector3.one);
		Run (0.2f);
		Assert.Equal ((false, true, true, 1), (marker.gameObject.activeSelf, truck.GetComponent<Rigidbody> ().isKinematic, l.gc.Gamedialoge.activeSelf, PlayerPrefs.GetInt ("levels")));
	}

	[Fact]
	public void CraneToolsMoveOnlyTheChosenPartWithinItsBounds ()
	{
		var crane = Scene.Add<Longcraneworking> ();
		(crane.CraneUperPart, crane.CraneUperBar, crane.craneextendedbaar) = (Scene.Obj ("Upper"), Scene.Obj ("Bar"), Scene.Obj ("Boom"));
		crane.craneextendedbaar.transform.localPosition = new Vector3 (0, 0, 5);
		var sliders = new[] { "CraneUpperRoate", "CraneDipper", "CraneBoom" }.Select (n => { var s = Scene.Add<Slider> (n); s.value = 1; return s; }).ToArray ();
		var tools = Scene.Add<CraneWrokingToolInput> ();
		// Every slider is at 1, yet only the chosen upper part turns, 10 degrees in one second,
		// while the bar stays put.
		tools.RotateCrane ();
		Run (1);
		Assert.Equal (10, Quaternion.Angle (Quaternion.identity, crane.CraneUperPart.transform.localRotation), 1);
		Assert.Equal (Quaternion.identity, crane.CraneUperBar.transform.localRotation);
		tools.RotateUp ();
		Run (60);
		// A quaternion x near -0.28 is a turn of about 32 to 34 degrees about x; with the dipper
		// slider at 0 the bar returns to about zero while the upper part keeps its 10 degrees.
		Assert.InRange (crane.CraneUperBar.transform.localRotation.x, -0.29f, -0.275f);
		sliders [1].value = 0;
		Run (60);
		Assert.InRange (crane.CraneUperBar.transform.localRotation.x, -0.009f, 0.01f);
		Assert.Equal (10, Quaternion.Angle (Quaternion.identity, crane.CraneUperPart.transform.localRotation), 1);
		tools.CraneExtend ();
		Run (3);
		// With the boom slider at 1 the boom slides from z 5 to about 6.6 in three seconds, and at
		// 0 back to just under 5.
		Assert.InRange (crane.craneextendedbaar.transform.localPosition.z, 6.57f, 6.68f);
		sliders [2].value = 0;
		Run (3);
		Assert.InRange (crane.craneextendedbaar.transform.localPosition.z, 4.88f, 4.99f);
		Assert.Equal ((false, false, true), (CraneWrokingToolInput.rotatecraneflag, CraneWrokingToolInput.rotateupflag, CraneWrokingToolInput.craneextendflag));
	}

	[Fact]
	public void TruckTasksSnapHandOverAndEndAndTheTowJointAttachesOnce ()
	{
		var l = new Level ().Play ();
		var t = Scene.Add<TruckDetection> ("Truck");
		var body = t.gameObject.AddComponent<Rigidbody> ();
		var o = Scene.Objs (13, false);
		(t.HullController, t.VehicleDirection, t.NextArrow, t.NextVehicle, t.NextControls, t.NextParking, t.Mud, t.next_target_obj, t.mud_arrow, t.pointArrow, t.again_parking, t.again_arrow, t.Harvester)
			= (o [0], o [1], o [2], o [3], o [4], o [5], o [6], o [7], o [8], o [9], o [10], o [11], o [12]);
		(t.SF, t.Sfold) = (Scene.Add<SmoothFollow> ("Camera"), Scene.Add<SmoothFollowOld> ("FreeCamera"));
		t.transform.position = Vector3.up * 2;
		var marker = Box ("startparking", Vector3.zero, Vector3.one);
		var pose = Scene.Obj ("Pose");
		(pose.transform.position, pose.transform.rotation) = (new Vector3 (0, 1, 0), Quaternion.Euler (0, 90, 0));
		pose.transform.parent = marker.transform;
		// One frame on the startparking marker snaps the truck to its Pose child's (0, 1, 0) and
		// freezes it, and 2.1 s later it is free again.
		Engine.Frame ();
		Assert.Equal ((false, new Vector3 (0, 1, 0), true, true, true), (marker.gameObject.activeSelf, t.transform.position, t.NextArrow.activeSelf, t.HullController.activeSelf, body.isKinematic));
		Run (2.1f);
		Assert.False (body.isKinematic);
		// Each task hides the marker, so the same box is retagged and reactivated for the next
		// one.
		marker.tag = "shiftparking";
		marker.gameObject.SetActive (true);
		Run (0.2f);
		Assert.Equal ((true, true, true, false), (t.NextVehicle.activeSelf, t.NextControls.activeSelf, t.mud_arrow.activeSelf, t.HullController.activeSelf));
		Assert.Same (t.next_target_obj.transform, t.SF.target);
		marker.tag = "shiftwater";
		marker.gameObject.SetActive (true);
		Engine.Frame ();
		Assert.True (t.pointArrow.activeSelf && t.again_parking.activeSelf && !marker.gameObject.activeSelf);
		marker.tag = "parkingover";
		marker.gameObject.SetActive (true);
		Engine.Frame ();
		Assert.True (l.gc.Gamedialoge.activeSelf && body.isKinematic);
		// Half a second of further frames still counts the level and the Win sound only once.
		Run (0.5f);
		Assert.Equal ((1, 1), (PlayerPrefs.GetInt ("levels"), l.audio.oneShots.Count (c => c == l.gc.Win)));
		marker.tag = "shiftharvest";
		marker.gameObject.SetActive (true);
		Engine.Frame ();
		Assert.Equal ((true, false), (t.Harvester.activeSelf, t.gameObject.activeSelf));
		Assert.Same (t.Harvester.transform, t.Sfold.target);
		t.Harvester.transform.position = new Vector3 (120, 3, 0);
		Engine.Frame ();
		// The SmoothFollow stub places its camera 10 behind and 5 above the target: with forward
		// along z, (120, 3, 0) gives (120, 8, -10).
		Assert.Equal (new Vector3 (120, 8, -10), t.Sfold.transform.position);

		var tow = Scene.Add<Toejoint> ("Car");
		tow.gameObject.AddComponent<Rigidbody> ().isKinematic = true;
		(tow.AnchorPoint, tow.backWheels, tow.SideCamera, tow.cameraPoint) = (Scene.Obj ("Anchor").transform, Scene.Obj ("Wheels"), Scene.Obj ("Side"), Scene.Obj ("Point"));
		tow.AnchorPoint.localPosition = new Vector3 (0, 0, 2);
		// A trigger exit by a side-tagged box turns the side camera off.
		tow.SendMessage ("OnTriggerExit", Box ("side", Vector3.zero, Vector3.one));
		Assert.False (tow.SideCamera.activeSelf);
		var truck = Scene.Add<Rigidbody> ("TowTruck");
		var hook = Box ("TruckAnchor", Vector3.zero, Vector3.one);
		hook.transform.parent = truck.transform;
		var contact = new ContactPoint { thisCollider = Box ("CarAnchor", Vector3.zero, Vector3.one), otherCollider = hook };
		// Two contacts on the same anchors arrive in one message, and the truck still ends up with
		// a single joint.
		tow.SendMessage ("OnCollisionStay", new Collision { collider = hook, contacts = new[] { contact, contact } });
		Engine.Frame ();
		var joint = truck.GetComponentsInChildren<CharacterJoint> ().Single ();
		Assert.Equal ((new Vector3 (0, 0, 2), tow.GetComponent<Rigidbody> (), Vector3.up, 30f, -30f, 30f), (joint.anchor, joint.connectedBody, joint.axis, joint.highTwistLimit.limit, joint.lowTwistLimit.limit, joint.swing1Limit.limit));
		// Once joined, the back wheels hide, the car's body turns dynamic, and both the Toejoint
		// component and its anchor point are destroyed, which Unity-style checks read as false and
		// null.
		Assert.Equal ((false, false, false, true), (tow.backWheels.activeSelf, tow.GetComponent<Rigidbody> ().isKinematic, (bool)tow, tow.AnchorPoint == null));
	}
}
