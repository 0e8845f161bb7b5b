/*
 * Drives the traffic systems: the signal manager's phase cycle, stoppers and navMove agents that
 * halt for signals or obstacles, and cars built by the Car helper with wheels and waypoints. It
 * also checks a path handler that steers a bike. Tests change tags, positions and active flags
 * between frames, then read torques, lights, block objects and headings to confirm each reaction.
 */
using System.Linq;
using SWS;
using UnityEngine;
using Xunit;

public class TrafficTests : EngineTest
{
	/// <summary>
	/// Motor torque is rounded and brake torque truncated so both compare as whole numbers.
	/// </summary>
	static (int, int) Torque (WheelCollider w) => ((int)System.Math.Round (w.motorTorque), (int)w.brakeTorque);
	static bool[] On (GameObject[] lights) => lights.Select (l => l.activeSelf).ToArray ();

	[Fact]
	public void SignalsGiveEachApproachYellowThenGreenAndStoppedCarsWaitForIt ()
	{
		var s = Scene.Add<TrafficSignalManager> ();
		(s.red_lights, s.green_lights, s.yellow_lights, s.block) = (Scene.Objs (4), Scene.Objs (4, false), Scene.Objs (4, false), Scene.Objs (4));
		var stopper = Scene.Add<TrafficStopper> ();
		(stopper.RedSignal, stopper.GreenSiganl, stopper.nav) = (s.red_lights, s.green_lights, Scene.Add<navMove> ());
		Engine.Frame ();
		Assert.Equal (new[] { true, false, false, true }, On (s.yellow_lights));
		// CheckSignal2 is expected to stop the nav agent while its approach is not green.
		stopper.CheckSignal2 ();
		Assert.True (stopper.nav.CheckStatus ());
		// After one second, approach 0 is green and unblocked. At 9.5 seconds approach 1 takes
		// over, and the stopped agent is released by 10 seconds. By 36 seconds the cycle is back
		// on approach 0.
		Run (1);
		Assert.Equal (new[] { true, false, false, false }, On (s.green_lights));
		Assert.Equal (new[] { false, true, true, true }, On (s.block));
		Run (8.5f);
		Assert.Equal (new[] { false, true, false, false }, On (s.green_lights));
		Assert.Equal (new[] { true, false, true, true }, On (s.block));
		Run (0.5f);
		Assert.False (stopper.nav.CheckStatus ());
		Run (26);
		Assert.Equal (new[] { true, false, false, false }, On (s.green_lights));
		Assert.Equal (new[] { false, true, true, true }, On (s.block));
	}

	/// <summary>
	/// Builds a 1200-mass car whose four wheel colliders spin at 60 rpm, with one waypoint object
	/// per route point.
	/// </summary>
	TrafficCarController Car (params Vector3[] route)
	{
		var car = Scene.Add<TrafficCarController> ("TrafficCar");
		car.gameObject.AddComponent<Rigidbody> ().mass = 1200;
		(car.enginePower, car.AreaforChangePAth, car.RightAngle) = (100, 2, 40);
		car.wheels = Scene.Objs (4).Select (w => { w.AddComponent<WheelCollider> ().rpm = 60; return w.transform; }).ToArray ();
		car.tyre = Scene.Objs (4).Select (t => t.transform).ToArray ();
		car.target = route.Select (p => { var w = Scene.Obj ("Waypoint"); w.transform.position = p; return w.transform; }).ToArray ();
		return car;
	}

	[Fact]
	public void TrafficCarsDriveBrakeForObstaclesAndPauseBehindPoliceOrBlocks ()
	{
		var car = Car (new Vector3 (0, 0, 50));
		var wheels = car.wheels.Select (w => w.GetComponent<WheelCollider> ()).ToArray ();
		Engine.Frame ();
		Assert.Equal (18f, car.divider);
		Assert.All (wheels, w => Assert.Equal ((60, 0), Torque (w)));
		Assert.Equal (12f, Quaternion.Angle (Quaternion.identity, car.tyre [0].localRotation), 1);
		// A Grass box ahead is ignored. Retagged Untagged, it counts as an obstacle: motor torque
		// drops to 0 and brake torque rises to 600.
		var grass = Box ("Grass", new Vector3 (4, 0, 5), Vector3.one);
		Engine.Frame ();
		Assert.Equal ((60, 0), Torque (wheels [0]));
		grass.tag = "Untagged";
		Engine.Frame ();
		Assert.All (wheels, w => Assert.Equal ((0, 600), Torque (w)));

		var bus = Scene.Add<navMove> ("Bus");
		bus.gameObject.AddComponent<TrafficLookForward> ();
		bus.gameObject.AddComponent<TrafficObserve> ();
		var tyres = bus.gameObject.AddComponent<TrafficTyreRotate> ();
		tyres.Tyres = Scene.Objs (4);
		bus.transform.position = new Vector3 (20, 0, 0);
		// A police box 5 units ahead stops the bus and its tyres. Traffic lets it go, and block
		// holds it through all forty tenth-second frames.
		var ahead = Box ("police", new Vector3 (20, 0, 5), Vector3.one);
		Run (0.2f);
		Assert.True (bus.CheckStatus ());
		Assert.Equal (Quaternion.identity, tyres.Tyres [0].transform.localRotation);
		ahead.tag = "Traffic";
		Engine.Frame ();
		Assert.False (bus.CheckStatus ());
		ahead.tag = "block";
		for (int i = 0; i < 40; i++) {
			Engine.Frame (0.1f);
			Assert.True (bus.CheckStatus ());
		}
		ahead.gameObject.SetActive (false);
		tyres.Tyres [0].transform.localRotation = Quaternion.identity;
		Engine.Frame (0.5f);
		Assert.False (bus.CheckStatus ());
		// With the block gone the bus moves again. Its tyre turns 125 degrees in 0.5 s, which is
		// 250 per second.
		Assert.Equal (125f, Quaternion.Angle (Quaternion.identity, tyres.Tyres [0].transform.localRotation), 1);
	}

	[Fact]
	public void TrafficCarsGoAgainWhenTheWayClearsAndLoopTheirRoute ()
	{
		var car = Car (new Vector3 (0, 0, 5), new Vector3 (0, 0, 50));
		var wheel = car.wheels [0].GetComponent<WheelCollider> ();
		// The wall at z 8 lies past the first waypoint at z 5 and blocks the car, so it brakes
		// until the wall is disabled.
		var wall = Box ("Untagged", new Vector3 (0, 0, 8), Vector3.one);
		Engine.Frame ();
		Assert.Equal (600f, wheel.brakeTorque);
		wall.gameObject.SetActive (false);
		Engine.Frame ();
		Assert.Equal ((60, 0), Torque (wheel));
		// At z 4 the car is 1 unit from waypoint 0, inside AreaforChangePAth 2, so it advances to
		// 1. Near the last waypoint at z 49 the index wraps to 0.
		car.transform.position = new Vector3 (0, 0, 4);
		Engine.Frame ();
		Assert.Equal (1, car.waypoint);
		car.transform.position = new Vector3 (0, 0, 49);
		Engine.Frame ();
		Assert.Equal (0, car.waypoint);
	}

	[Fact]
	public void PathHandlerTurnsToItsWaypointsAndFollowsItsMarkers ()
	{
		var path = Scene.Obj ("Path");
		foreach (var p in new[] { new Vector3 (10, 0, 0), new Vector3 (0, 0, 10) }) {
			var point = Scene.Obj ("Point");
			point.transform.position = p;
			point.transform.parent = path.transform;
		}
		var bike = Scene.Add<TrafficPathHandler> ("Bike");
		(bike.path, bike.waypoints, bike.isForBike1) = (path, new Transform[2], true);
		Run (3);
		Assert.Equal (1, Vector3.Dot (bike.transform.forward, Vector3.right), 2);
		// bike1path turns the bike toward the second point along +z, and bike1last sends it back
		// toward +x.
		bike.SendMessage ("OnTriggerEnter", Box ("bike1path", Vector3.zero, Vector3.one));
		Run (3);
		Assert.Equal (1, Vector3.Dot (bike.transform.forward, Vector3.forward), 2);
		bike.SendMessage ("OnTriggerEnter", Box ("bike1last", Vector3.zero, Vector3.one));
		Run (3);
		Assert.Equal (1, Vector3.Dot (bike.transform.forward, Vector3.right), 2);
	}
}
