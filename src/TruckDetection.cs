/*
 * Casts a ray 10 units straight down from the vehicle every frame and reacts to the tag of the
 * marker it is over. Start-parking, shift-parking, water, harvest and parking-over markers each
 * trigger a stage change. Each handler deactivates its marker, so it is handled once. Several
 * handlers snap the vehicle to the marker's first child and point the SF and Sfold camera
 * followers at the next object to control.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TruckDetection : MonoBehaviour {



	private RaycastHit hit;
	bool[] isHarvestComplete = new bool[] {true , true , true , true};
	bool done = true;

	public GameObject HullController;
	public GameObject VehicleDirection;
	public GameObject NextArrow;
	public SmoothFollow SF ;
	public SmoothFollowOld Sfold;
	public GameObject NextVehicle;
	public GameObject NextControls;
	public GameObject NextParking;
	public GameObject Mud;
	public GameObject next_target_obj;
	public GameObject mud_arrow;
	public GameObject pointArrow;
	public GameObject again_parking;
	public GameObject again_arrow;
	public GameObject Harvester;
	public GameObject TractorPostion;
	public GameObject WaterParticles;
	public Material BeforeMat;
	public bool isForWatering;

	private Component[] MeshRenderers;
	private Component[] BoxColliderrs;
	int totalchild;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if(Physics.Raycast ( transform.position , Vector3.down , out hit , 10))
		{


			if(hit.collider.tag == "startparking")
			{

				hit.collider.gameObject.SetActive (false);
				// The marker needs at least one child; its pose becomes the vehicle's parked pose.
				transform.position = hit.collider.transform.GetChild (0).position;
				transform.rotation = hit.collider.transform.GetChild (0).rotation;

                // GetInt returns 0 when "CurrentLevel" was never saved, so a missing value counts
                // as level 0.
                if(PlayerPrefs.GetInt("CurrentLevel") == 0 || PlayerPrefs.GetInt("CurrentLevel") == 1)
                {
                    HullController.SetActive(true);
                }
				
				VehicleDirection.SetActive (false);
				hit.collider.gameObject.SetActive (false);

				NextArrow.SetActive (true);


				// The body stays kinematic for 2 seconds so physics does not push it off the
				// snapped pose.
				StartCoroutine (isKinematicForTime ());




			}

			if(hit.collider.tag == "shiftparking")
			{

				Debug.Log ("shift Parking Entered");



				hit.collider.gameObject.SetActive (false);

				transform.position = hit.collider.transform.GetChild (0).position;
				transform.rotation = hit.collider.transform.GetChild (0).rotation;

					SF.SetTarget (NextVehicle.transform);
					NextVehicle.SetActive (true);
					NextControls.SetActive (true);
					NextParking.SetActive (true);
					Mud.SetActive (true);
					HullController.SetActive (false);
					Sfold.SetTarget (next_target_obj.transform);
					SF.SetTarget (next_target_obj.transform);
					Sfold.SetTarget (next_target_obj.transform);
					mud_arrow.SetActive (true);


			}

			if(hit.collider.CompareTag("shiftwater"))

			{


				pointArrow.SetActive (true);
				again_parking.SetActive (true);
				again_arrow.SetActive (true);


				hit.collider.gameObject.SetActive (false);

			}

			if(hit.collider.CompareTag("shiftharvest"))
			{

				hit.collider.gameObject.SetActive (false);

				Harvester.SetActive (true);
				SF.SetTarget (Harvester.transform);
				Sfold.SetTarget (Harvester.transform);
				again_parking.SetActive (true);
				again_arrow.SetActive (true);
				Debug.Log ("shiftfor harvest");
				NextArrow.SetActive (true);
				// Deactivating this object hands control to the Harvester and stops this Update.
				gameObject.SetActive (false);

			}


			// Hides the marker, freezes the vehicle and reports game over with code 2 through the
			// object named _GameManager.
			if(hit.collider.CompareTag("parkingover"))
			{
				hit.collider.gameObject.SetActive (false);
				GetComponent<Rigidbody> ().isKinematic = true;
				GameObject.Find ("_GameManager").GetComponent<GameController> ().GameOverMessage (2);


			}


		}


	}


	/// <summary>
	/// The coroutine runs on this object; if the object is deactivated within the 2 seconds, it
	/// stops and the body stays kinematic.
	/// </summary>
	IEnumerator isKinematicForTime()
	{


		GetComponent<Rigidbody> ().isKinematic = true;
		yield return new WaitForSeconds (2.0f);
		GetComponent<Rigidbody> ().isKinematic = false;


			
			
	}
}
