/*
 * Tests driving input. The constructor builds the vehicle manager with its steering wheel,
 * cameras, gear buttons and gear text, a car of power 300 and brake 500 on four wheel colliders,
 * and the button controller for that car. Torque steps one frame and then checks both torques on
 * every wheel.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DrivingTests : EngineTest
{
	VehiclesInput input;
	CarController car;
	carInputController buttons;
	WheelCollider[] wheels;

	public DrivingTests ()
	{
		// The brake sound is expected on this object's AudioSource, which the test finds by name.
		Scene.Add<AudioSource> ("_GameManager");
		input = Scene.Add<VehiclesInput> ("_VehicleManager");
		input.steer_wheel = input.gameObject.AddComponent<SteeringWheel> ();
		(input.main_cam, input.reverse_cam, input.ForwardBtn, input.ReverseBtn) = (Scene.Obj ("Main"), Scene.Obj ("Back", false), Scene.Obj ("F", false), Scene.Obj ("R"));
		(input.direction_txt, input.brake) = (Scene.Add<Text> ("Gear"), new AudioClip ());
		car = Scene.Add<CarController> ("Car");
		(car.enginePower, car.brake) = (300, 500);
		car.wheels = Scene.Objs (4).Select (w => w.AddComponent<WheelCollider> ().transform).ToArray ();
		wheels = car.wheels.Select (w => w.GetComponent<WheelCollider> ()).ToArray ();
		buttons = Scene.Add<carInputController> ();
		buttons.carscript = car;
		// race and reverse are static and EngineTest does not reset them, so every test starts
		// them at 0 here.
		VehiclesInput.race = VehiclesInput.reverse = 0;
	}

	void Torque (float motor, float brake)
	{
		Engine.Frame ();
		Assert.All (wheels, w => Assert.Equal ((motor, brake), (w.motorTorque, w.brakeTorque)));
	}

	[Fact]
	public void ButtonsPedalsWheelMapAndTouchDriveTheCar ()
	{
		// 100 of the wheel's 200 degrees gives a steer value of 0.5, and 15 degrees on the two
		// front wheels only.
		input.steer_wheel.wheelAngle = 100;
		var rotate = Scene.Add<VehicleRotate> ();
		(rotate.SW, rotate.FrontWheels) = (input.steer_wheel, wheels.Take (2).ToArray ());
		Engine.Frame ();
		Assert.Equal ((0.5f, 15f, 15f, 0f), (VehiclesInput.steerValue, wheels [0].steerAngle, wheels [1].steerAngle, wheels [2].steerAngle));
		input.RacePressed ();
		Assert.Equal (1, VehiclesInput.race);
		input.RaceEnded ();
		// Braking after the race ends sets brakeVal to 1 and plays the brake clip; releasing sets
		// it to -1.
		input.BrakePressed ();
		Assert.Equal ((0, 1, input.brake), (VehiclesInput.race, VehiclesInput.brakeVal, GameObject.Find ("_GameManager").GetComponent<AudioSource> ().oneShots [0]));
		input.BrakeEnded ();
		Assert.Equal (-1, VehiclesInput.brakeVal);
		buttons.AccelerationStart ();
		Torque (300, 0);
		// Braking cuts the motor torque and clears apply_gas, so removing the brake leaves both
		// torques at 0 instead of resuming the throttle.
		buttons.ApplyBreak ();
		Torque (0, 500);
		Assert.False (car.apply_gas);
		buttons.RemoveBreak ();
		Torque (0, 0);

		var gps = Scene.Add<GPSHandler> ();
		gps.mapCam = Scene.Add<Camera> ("Map");
		gps.OnGPSPressed ();
		Assert.Equal (new Rect (0.16f, 0.21f, 1, 0.69f), gps.mapCam.rect);
		gps.GPSEnded ();
		Assert.Equal (new Rect (-0.62f, 0.7f, 0.9f, 0.27f), gps.mapCam.rect);

		var touch = Scene.Add<TouchRectangle> ();
		touch.playerCamera = gps.mapCam;
		// One frame per row with a single touch of finger 1: the first drag leaves the camera
		// unturned, the second turns it 2 and then 4 degrees while held at x 300, and neither
		// Ended nor a later Moved adds more.
		foreach (var (x, phase, turn) in new[] { (100f, TouchPhase.Began, 0f), (200f, TouchPhase.Moved, 0f), (200f, TouchPhase.Began, 0f), (300f, TouchPhase.Moved, 2f), (300f, TouchPhase.Moved, 4f), (300f, TouchPhase.Ended, 4f), (300f, TouchPhase.Moved, 4f) }) {
			Engine.touches.Clear ();
			Engine.touches.Add (new Touch { fingerId = 1, position = new Vector2 (x, 200), phase = phase });
			Engine.Frame ();
			Assert.Equal (turn, Quaternion.Angle (Quaternion.identity, touch.playerCamera.transform.rotation), 2);
		}
	}

	[Fact]
	public void ReverseGearSwapsCamerasAndDrivesBackward ()
	{
		input.ReverseGear ();
		Assert.Equal (("R", true, false, true, false, 10f), (input.direction_txt.text, input.reverse_cam.activeSelf, input.main_cam.activeSelf, input.ForwardBtn.activeSelf, input.ReverseBtn.activeSelf, input.reverse_cam.transform.position.y));
		// In reverse, pressing race raises reverse instead of race, and RaceEnded clears both even
		// after the switch back to forward.
		input.RacePressed ();
		Assert.Equal ((0, 1), (VehiclesInput.race, VehiclesInput.reverse));
		input.ForwardGear ();
		Assert.Equal (("F", false, true), (input.direction_txt.text, input.reverse_cam.activeSelf, input.main_cam.activeSelf));
		input.RaceEnded ();
		Assert.Equal ((0, 0), (VehiclesInput.race, VehiclesInput.reverse));
		// The button controller's Reverse makes acceleration give -300 torque on every wheel.
		buttons.Reverse ();
		buttons.AccelerationStart ();
		Torque (-300, 0);
		buttons.AccelerationStop ();
		Torque (0, 0);
	}

	[Fact]
	public void FuelMarkerUnderTheCarOpensTheFuelDialogOnceAddsTenSecondsAndPickupsHide ()
	{
		var level = new Level ().Play ();
		Run (20.5f);
		var ui = Scene.Add<GameController> ("UiCamera");
		(ui.enabled, ui.BtnCarControls, ui.rotate_script) = (false, Scene.Objs (2), new Rotation[0]);
		var fuel = Scene.Add<Fuelup> ("Car");
		fuel.FeulDialouge = Scene.Obj ("FuelDialog", false);
		fuel.transform.position = Vector3.up;
		var marker = Box ("fuel", Vector3.zero, Vector3.one);
		var mesh = marker.gameObject.AddComponent<MeshRenderer> ();
		Engine.Frame ();
		// One frame over the marker hides its mesh, opens the dialog, stops time and hides the car
		// controls; closing it and stepping again shows the fuel is taken only once.
		Assert.Equal ((false, true, true, 0f), (mesh.enabled, Fuelup.FuelDone, fuel.FeulDialouge.activeSelf, Time.timeScale));
		Assert.All (ui.BtnCarControls, c => Assert.False (c.activeSelf));
		fuel.FeulDialouge.SetActive (false);
		Engine.Frame ();
		Assert.False (fuel.FeulDialouge.activeSelf);
		// 20.5 s into the level the clock would show 5:40; the refuel gives it 10 s more, once.
		Assert.Equal (("5", "50"), (level.minutes.text, level.seconds.text));
		Time.timeScale = 1;
		// After the refuel 349.5 s remain: 345 s leaves 4.5 and the rewarded menu hidden, and 6
		// more run the clock out.
		Run (345);
		Assert.False (level.gc.rewarded_menu.activeSelf);
		Run (6);
		Assert.True (level.gc.rewarded_menu.activeSelf);

		var pickup = Scene.Add<FeulUp> ("Car");
		Engine.Frame ();
		var can = Box ("feul", Vector3.zero, Vector3.one);
		pickup.SendMessage ("OnTriggerEnter", can);
		Assert.False (can.gameObject.activeSelf);
	}
}
