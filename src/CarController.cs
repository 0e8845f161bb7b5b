using UnityEngine;

/// <summary>
/// Drives the player's car from the flags that carInputController's buttons set: motor torque while
/// apply_gas, forward or backward by gear, brake torque while apply_brakes.
/// </summary>
public class CarController : MonoBehaviour {

	public Transform[] wheels;
	public float enginePower;
	public float brake;

	public bool isForwardGear = true;

	public bool apply_gas;
	public bool apply_brakes;


	void Update () {

		if (apply_gas) {

			CollidersPower ();
		}
		else if (apply_brakes) {

			BrakesTheCAr ();
		}
		else {

			SetTorque (0f, 0f);
		}
	}


	/// <summary>
	/// Assumes wheels holds at least four entries, each with a WheelCollider.
	/// </summary>
	WheelCollider GetCollider(int n)
	{
		return wheels[n].gameObject.GetComponent<WheelCollider> ();
	}


	void CollidersPower()
	{
		SetTorque (isForwardGear ? enginePower : -enginePower, 0f);
	}


	void BrakesTheCAr()
	{
		SetTorque (0f, brake);
	}


	void SetTorque(float motor, float brakes)
	{
		for (int i = 0; i < 4; i++) {
			GetCollider (i).brakeTorque = brakes;
			GetCollider (i).motorTorque = motor;
		}
	}
}
