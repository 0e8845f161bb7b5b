/*
 * Checks scenery and utility behaviour: trigger-driven arrows, a pointer and distance bar, gizmo
 * path lines, the intro camera sequence, rotating props, screen mapping and scaling, and saved
 * settings. The Angle and Faces helpers turn transforms into numbers to assert on. The rotation
 * checks rely on Engine.Frame(0.5f) being a half-second step, so each expected angle divided by
 * 0.5 gives a rate.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneryTests : EngineTest
{
	/// <summary>
	/// Angle of the local rotation from identity, in degrees. Any spin reads as a positive number
	/// whatever its axis.
	/// </summary>
	static float Angle (GameObject o) => Quaternion.Angle (Quaternion.identity, o.transform.localRotation);
	/// <summary>
	/// True when the forward vector matches the unit direction to p within 1e-3, comparing vectors
	/// rather than angles.
	/// </summary>
	static bool Faces (Component c, Vector3 p) => Vector3.Distance (c.transform.forward, (p - c.transform.position).normalized) < 1e-3f;

	[Fact]
	public void ArrowsLightInTurnPointAtTheirTargetsBarsShowNearTheHeapAndPathsDrawLines ()
	{
		var arrow = Scene.Add<DirectionalArrows> ();
		arrow.NextObj = Scene.Obj ("Next", false);
		// An untagged collider leaves the arrow on. A vehicle hides it and lights NextObj.
		arrow.SendMessage ("OnTriggerEnter", Box ("Untagged", Vector3.zero, Vector3.one));
		Assert.True (arrow.gameObject.activeSelf);
		arrow.SendMessage ("OnTriggerEnter", Box ("vehicle", Vector3.zero, Vector3.one));
		Assert.Equal ((false, true), (arrow.gameObject.activeSelf, arrow.NextObj.activeSelf));

		var pointer = Scene.Add<direction> ();
		(pointer.point, pointer.transform.position) = (Scene.Obj ("Point").transform, new Vector3 (5, 0, 0));
		var bar = Scene.Add<distanceActivateBar> ();
		(bar.heap, bar.Bars) = (pointer.point, Scene.Obj ("Bars", false));
		// With the heap at the origin, Bars are expected shown at z 14 and hidden at z 16, so the
		// limit lies between those distances.
		bar.transform.position = new Vector3 (0, 0, 14);
		Engine.Frame ();
		Assert.True (Faces (pointer, Vector3.zero) && bar.Bars.activeSelf);
		var next = Scene.Obj ("NextPoint").transform;
		next.position = new Vector3 (5, 0, 9);
		pointer.changeArrow (next);
		bar.transform.position = new Vector3 (0, 0, 16);
		Engine.Frame ();
		Assert.True (Faces (pointer, next.position) && !bar.Bars.activeSelf);

		var path = Scene.Add<PathShow> ();
		// Three points are parented under the path at x 1, 2 and 3. One gizmo line is expected per
		// consecutive pair, two in all.
		var points = Enumerable.Range (1, 3).Select (i => { var p = Scene.Obj ("P"); p.transform.position = Vector3.right * i; p.transform.parent = path.transform; return p.transform.position; }).ToArray ();
		path.SendMessage ("OnDrawGizmos");
		Assert.Equal (new[] { (points [0], points [1]), (points [1], points [2]) }, Engine.lines);
	}

	[Fact]
	public void IntroCamerasThenSceneryTurnsAtItsRatesAndBadgesAndSensorsShow ()
	{
		var stone = Scene.Add<FallingStone> ();
		var cams = Enumerable.Range (0, 4).Select (i => Scene.Add<Camera> ("Cam" + i)).ToArray ();
		(stone.fallCamera, stone.mainCamera, stone.secondCamera, stone.uiCamera, stone.fallingObject) = (cams [0], cams [1], cams [2], cams [3], Scene.Obj ("Rock"));
		Engine.Frame ();
		// Only the fall camera is on during the intro. After 11 more seconds it is off, the other
		// three are on, and the stone object is destroyed.
		Assert.Equal (new[] { true, false, false, false }, cams.Select (c => c.enabled));
		Assert.True (stone.fallingObject.transform.position.z < 0 && Angle (stone.gameObject) > 0);
		var spinners = new Component[] { Scene.Add<RadarWave> (), Scene.Add<RotateRoller> (), Scene.Add<FanRotate> () };
		var tyres = Scene.Add<TyreRotate> ();
		tyres.Tyres = Scene.Objs (4);
		var ai = Scene.Add<VehicleAi> ();
		ai.tyres = Scene.Objs (4).Select (t => t.transform).ToArray ();
		var plane = Scene.Add<PlaneAimation> ();
		(plane.AirPlane, plane.transform.position) = (Scene.Obj ("Plane"), Vector3.one);
		var badge = Scene.Add<RecordingTextShow> ();
		(badge.recording_img, badge.my_rect) = (new Texture (), new Rect (10, 10, 64, 32));
		var sensor = Scene.Add<RaycastHiter> ();
		sensor.SensorLength = 20;
		// The wall sits 10 units ahead, inside SensorLength 20, and the sensor is expected to log
		// the hit object's name.
		Box ("Untagged", new Vector3 (0, 0, 10), Vector3.one, "Wall");
		// Velocity (3,4,0) has magnitude 5, which the distance component is expected to log.
		Scene.Add<distance> ().gameObject.AddComponent<Rigidbody> ().velocity = new Vector3 (3, 4, 0);
		Engine.Frame (0.5f);
		// Over 0.5 s these angles mean rates of 60, 125 and 5.4 degrees per second.
		Assert.Equal (new[] { 30f, 62.5f, 2.7f }, spinners.Select (s => (float)System.Math.Round (Angle (s.gameObject), 1)));
		// Likewise the tyres turn at 80 and the AI tyres at 150 degrees per second.
		Assert.Equal ((40f, 75f), ((float)System.Math.Round (Angle (tyres.Tyres [3])), (float)System.Math.Round (Angle (ai.tyres [0].gameObject))));
		Assert.True (Faces (plane, Vector3.zero));
		Assert.Equal ((badge.my_rect, badge.recording_img), Engine.drawn.Single ());
		Assert.Equal (3, Engine.log.Count (m => m == "Wall"));
		Assert.Contains ("5", Engine.log);
		Run (11);
		Assert.Equal (new[] { false, true, true, true }, cams.Select (c => c.enabled));
		Assert.False (stone);
	}

	[Fact]
	public void ScreenMappingAspectScalingAndSettings ()
	{
		Engine.SetScreen (1920, 1080);
		// At 1920x1080, inputs 400 and 240 map to 960 and 540. That matches an 800x480 reference
		// scaled by 2.4 and 2.25.
		Assert.Equal ((960f, 540f, 960f, 540f), (Utils.getX (400), Utils.getY (240), Utils.percX (400), Utils.percY (240)));
		var utils = new Utils ();
		Engine.keys.Add (KeyCode.Escape);
		// The back key reads as pressed before the frame in which it was queued, and not after
		// that frame has run.
		Assert.True (utils.isBackKeyPressed ());
		Engine.Frame ();
		Assert.False (utils.isBackKeyPressed ());

		Engine.SetScreen (1280, 720);
		Scene.Add<Camera> ("MainCamera").tag = "MainCamera";
		var sprite = Scene.Add<MultiresolutionObject> ().gameObject.AddComponent<SpriteRenderer> ();
		sprite.transform.localPosition = new Vector3 (2, 3, 0);
		var other = Scene.Obj ("Other");
		other.transform.localPosition = new Vector3 (3, 1, 0);
		Engine.Frame ();
		// At 1280x720 the aspect ratio 1.7778 divided by 800/480 (1.6667) gives 1.0667. So x 2
		// becomes 2.1333, and MultiScaleX turns x 3 into 3.2.
		Assert.Equal (1.0667f, sprite.transform.localScale.x, 3);
		Assert.Equal (2.1333f, sprite.transform.localPosition.x, 3);
		MultiresolutionObject.MultiScaleX (other);
		Assert.Equal (3.2f, other.transform.localPosition.x, 3);

		PlayerPrefs.SetInt ("unlocked", 1);
		// unlocked set to 1 on its own leaves restore enabled. After DisableAds, removeads is 1,
		// ads are off and restore is disabled.
		Assert.False (GameConstants.isRestoreButtonDisabled ());
		GameConstants.DisableAds ();
		Assert.Equal ((1, false, true), (PlayerPrefs.GetInt ("removeads"), GameConstants.isAdsEnabled, GameConstants.isRestoreButtonDisabled ()));
		(GameConstants.isGameOver, GameConstants.totalCoins, GameConstants.totalCash) = (true, 40, 900);
		// Reset clears game over and coins but keeps cash, and sets career mode.
		GameConstants.Reset ();
		Assert.Equal ((false, 0, 900, GameMode.CareerMode), (GameConstants.isGameOver, GameConstants.totalCoins, GameConstants.totalCash, GameConstants.CurrentGameMode));
		// Two reads return the same object, so Instance is one shared value.
		Assert.Same (RaycastValues.Instance, RaycastValues.Instance);
		Assert.Equal (20f, RaycastValues.Instance.SensorLength);
	}
}
