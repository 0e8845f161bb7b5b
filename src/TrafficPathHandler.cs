/*
 * Turns the object toward one of a path's child transforms and moves the index on through trigger
 * contacts. Start copies the path's children into waypoints and begins at startpoint; Update
 * slerps toward the current waypoint; OnTriggerEnter, when isForBike1 or isForPrisoner is set,
 * advances the index on one tag and resets it to 0 on a second tag.
 */
using UnityEngine;

public class TrafficPathHandler : MonoBehaviour {


	private int target;


	public GameObject path;
	public Transform[] waypoints;
	private int totalchild;




	public int startpoint;

	public bool isForPrisoner;
	public bool isForBike1;
	public bool isForBike2;


	// Use this for initialization
	void Start () {

		target = startpoint;



		totalchild = path.transform.childCount;
		for (int i = 0; i < totalchild; i++) {
			// waypoints must already be sized in the inspector to at least the path's child count.
			waypoints [i] = path.transform.GetChild (i);
		}







	}

	// Update is called once per frame
	void Update () {


		var rotation = Quaternion.LookRotation (waypoints [target].position - transform.position);

		transform.rotation = Quaternion.Slerp (transform.rotation, rotation, 4.5f*Time.deltaTime);


	}



	void OnTriggerEnter(Collider other)
	{

		if (isForBike1) {

			if (other.gameObject.tag == "bike1path") {

				target = target + 1;

			}
			if (other.gameObject.tag == "bike1last") {

				target = 0;
			}

		}


		if (isForPrisoner) {
			
			if (other.gameObject.tag == "waypoint") {

				target = target + 1;

			}
			if (other.gameObject.tag == "LastWaypoint") {

				target = 0;
			}

		}

	}







}
