/*
 * Drives a rigidbody car along a looping list of waypoint transforms through four wheel colliders.
 * Each frame Update casts a forward ray and, only if that misses, a right and then a left angled
 * ray; a forward hit, or a side hit on a collider not tagged Grass or Street, makes that frame
 * brake instead of drive. The gas flag is reset to true after every decision, so braking lasts
 * only while a sensor keeps hitting. Steering then runs every frame, advancing the waypoint index
 * near a target and turning the transform toward it.
 */
using UnityEngine;

public class TrafficCarController : MonoBehaviour {

	public Transform[] wheels;
	public Transform[] frdisks;
	public Transform[] tyre;
	public float enginePower;
	public float power;
	public float brake;
	public float steer;

	public float maxSteer = 30.0f;
	public float divider = 30.0f;


	public bool isForwardGear;

	private bool apply_gas;
	private bool apply_brakes;
	public Vector3 CenterOfMAss;


	[HideInInspector]
	public int waypoint;

	public Transform[] target ;

	public Quaternion rotation;

	public  Transform temp;


	private RaycastHit hit ;




	public float AreaforChangePAth ;


	public float Rayheight;
	public float RightSensorlength;
	public float distancrFromBody;
	public  float LeftSensorlength;
	public float RightAngle;
	public float LeftAngle;





	void Start () {

		apply_gas = true;
		apply_brakes = false;


		// With no saved "steer" value the default 15 gives 270 / 15 = 18.
		divider = 270.0f/ PlayerPrefs.GetInt ("steer",15);
		// The centre of mass is given in the rigidbody's local space, taken from the inspector
		// value.
		GetComponent<Rigidbody>().centerOfMass = CenterOfMAss;
	}


	void Update () {





		// The ray starts Rayheight above the pivot and reaches 10 units; because of the else-if
		// chain the side rays run only when this one hits nothing.
		if(Physics.Raycast(transform.position +transform.up *Rayheight , transform.forward , out hit , 10))
		{
			Debug.DrawLine (transform.position + transform.up * Rayheight , hit.point, Color.red);

			if (hit.collider.gameObject) {

				

				apply_gas = false;
				



				
			}
		}


		else if(Physics.Raycast(transform.position +transform.right *RightSensorlength +transform.forward *distancrFromBody +transform.up *Rayheight , Quaternion.AngleAxis(RightAngle , transform.up) *transform.forward , out hit , 10))
		{
			Debug.DrawLine (transform.position+transform.right *RightSensorlength +transform.forward *distancrFromBody +transform.up *Rayheight , hit.point, Color.red);

			// Side hits on colliders tagged Grass or Street do not stop the car; any other tag
			// does.
			if(hit.collider.tag != "Grass" && hit.collider.tag !="Street"){


				apply_gas = false;



			}
		}

		else if(Physics.Raycast(transform.position +-transform.right *LeftSensorlength +transform.forward *distancrFromBody  +transform.up *Rayheight , Quaternion.AngleAxis(-LeftAngle, transform.up) *transform.forward , out hit , 10))
		{
			Debug.DrawLine (transform.position + -transform.right *LeftSensorlength +transform.forward *distancrFromBody +transform.up *Rayheight  ,hit.point , Color.red);

			if(hit.collider.tag != "Grass" && hit.collider.tag !="Street")
			{

				apply_gas = false;

			}
		}




		if (apply_gas == false) {

			BrakesTheCAr ();
		}

		if (apply_gas == true) {
			// Power is reset to 0.6 every frame before CollidersPower scales it, so the scaling
			// never compounds across frames.
			power = 0.6f;
			CollidersPower ();
			WheelRotation ();
			temp= target [waypoint];
		
		}
		// Resetting here means the next frame drives again unless a sensor hits once more.
		apply_gas = true;

		SteerTheCar ();














	}






	WheelCollider GetCollider(int n)
	{


		// Callers use indices 0 to 3, so wheels needs at least four entries, each carrying a
		// WheelCollider.
		return wheels[n].gameObject.GetComponent<WheelCollider> ();
	}



	void SteerTheCar()
	{






		// The target is flattened to the car's own height so vertical offset does not count toward
		// the distance check.
		Vector3 dirtotarget = new Vector3 (target[waypoint].transform.position.x , transform.position.y , target[waypoint].transform.position.z);

		Vector3 test = transform.InverseTransformPoint (dirtotarget );

		float newsteer = (test.x/test.magnitude) *25 ; 


		// Within AreaforChangePAth the index moves on and wraps; with 4 targets, index 3 becomes 4
		// and then 0, and the rotation below already uses the new target.
		if (test.magnitude < AreaforChangePAth) {



		if (waypoint < target.Length) {

					waypoint++;
				}

			if (waypoint == target.Length) {

				waypoint = 0;
			

			}
		

		}




		var rotation = Quaternion.LookRotation (target[waypoint].transform.position - transform.position);

		// Slerp by deltaTime * 2 closes part of the gap each frame; the look direction is not
		// flattened, so the car can pitch toward a higher or lower waypoint.
		transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime*2);




	}



	void CollidersPower()
	{


		// With enginePower 500 each wheel gets 0.6 * 500 = 300 motor torque.
		power = power * enginePower;








		GetCollider (0).brakeTorque = 0 ;
		GetCollider (1).brakeTorque = 0 ;
		GetCollider (2).brakeTorque = 0 ;
		GetCollider (3).brakeTorque = 0 ;



		GetCollider (0).motorTorque = power ;
		GetCollider (1).motorTorque = power ;
		GetCollider (2).motorTorque = power;
		GetCollider (3).motorTorque = power;





	}





	void BrakesTheCAr()
	{


		GetCollider (0).motorTorque = 0f ;
		GetCollider (1).motorTorque = 0f ;
		GetCollider (2).motorTorque = 0f ;
		GetCollider (3).motorTorque = 0f ;



		// Brake torque is half the rigidbody mass; a 1500 mass gives 750 per wheel.
		GetCollider (0).brakeTorque = GetComponent<Rigidbody> ().mass *0.5f ;
		GetCollider (1).brakeTorque = GetComponent<Rigidbody> ().mass *0.5f ;
		GetCollider (2).brakeTorque = GetComponent<Rigidbody> ().mass *0.5f ;
		GetCollider (3).brakeTorque = GetComponent<Rigidbody> ().mass *0.5f ;





	}




	void WheelRotation()
	{

		// The rpm is multiplied by 6 (360 degrees / 60 seconds) to give degrees per second, then
		// by deltaTime to give the turn for this frame.
		tyre [0].Rotate (GetCollider (0).rpm*6 * Time.deltaTime, 0, 0);
		tyre [1].Rotate (GetCollider (1).rpm*6 * Time.deltaTime, 0, 0);
		tyre [2].Rotate (GetCollider (2).rpm*6 * Time.deltaTime, 0, 0);
		tyre [3].Rotate (GetCollider (3).rpm*6 * Time.deltaTime, 0, 0);



	}
}
