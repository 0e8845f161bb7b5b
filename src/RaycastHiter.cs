/*
 * Casts three debug rays each frame from points ahead of the object. One goes straight forward,
 * one starts on the right side and is turned by RightAngle about the up axis, and one starts on
 * the left side and is turned by LeftAngle the other way. Each hit draws a red line in the scene
 * view and logs the collider's name.
 */
using UnityEngine;
using DG.Tweening;
public class RaycastHiter : MonoBehaviour {
	//centrer sensor
	private RaycastHit hit;
	public float distancrFromBody;
	public float SensorLength ;
	private Vector3 pos;

	//right and left angle
	public float RightAngle;
	public float LeftAngle;
	//right and left sensor length
	public float RightSensorlength;
	public float LeftSensorlength;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		CenterSensor ();
	}

	void CenterSensor()
	{
		pos = transform.forward;
		if (Physics.Raycast (transform.position + (transform.forward) * distancrFromBody, pos, out hit, SensorLength)) {
			
			Debug.DrawLine (transform.position + transform.forward * distancrFromBody, hit.point, Color.red);
			Debug.Log(hit.collider.name);
		}
		// The right ray's start is shifted RightSensorlength along transform.right and
		// distancrFromBody forward. SensorLength caps the length of all three rays.
		if(Physics.Raycast(transform.position + transform.right*RightSensorlength + transform.forward * distancrFromBody , Quaternion.AngleAxis (RightAngle, transform.up) * transform.forward ,out hit,SensorLength))
		{
			Debug.DrawLine (transform.position + transform.right * RightSensorlength + transform.forward * distancrFromBody, hit.point, Color.red);
			Debug.Log(hit.collider.name);
		}
		// LeftAngle is negated so that a positive value turns the ray to the left.
		if(Physics.Raycast(transform.position + -transform.right*LeftSensorlength + transform.forward * distancrFromBody  ,Quaternion.AngleAxis (-LeftAngle, transform.up) *transform.forward ,out hit,SensorLength))
		{
			Debug.DrawLine (transform.position + -transform.right * LeftSensorlength + transform.forward * distancrFromBody, hit.point, Color.red);
			Debug.Log(hit.collider.name);
		}
	}
}
