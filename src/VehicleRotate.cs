using UnityEngine;

/// <summary>
/// Copies the on-screen steering wheel value to both front wheel colliders.
/// </summary>
public class VehicleRotate : MonoBehaviour {


	public SteeringWheel SW;
	public WheelCollider[] FrontWheels;
	private float RotateValue;
	public float Smoothness = 30.0f;

	void Update ()
	{
		RotateValue = SW.GetClampedValue();//steeringWheel value 1 to -1 convert
		// Input in -1 to 1 times Smoothness gives the steer angle, e.g. 0.5 x 30 = 15 degrees.
		FrontWheels[0].steerAngle = RotateValue * Smoothness; //converted value angle from 1 or -1 is multiplied with desired smoothness 
		FrontWheels[1].steerAngle = RotateValue * Smoothness; //here i have selected 30
	}
}
