/*
 * Shows the CCTV cameras and the frame and hides the UI items 0.1 seconds after start.
 * WrongLaneCheck acts only once: it sets the lane flag, so Update keeps the first camera aimed at
 * this object with a 35-degree view. Two seconds later AlertMsg hides the cameras, restores the UI
 * and asks for alert 6.
 */
using UnityEngine;

public class OverTake : MonoBehaviour
{
	public GameObject[] cctvCams;
	public GameObject[] UiItems;
	public GameObject cameraFrame;
	private bool inWrongLane;
	private bool isInformed;
	// Use this for initialization
	void Start ()
	{
		Invoke ("enableCCtv", 0.1f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (inWrongLane) {
			Debug.Log ("is in");
			cctvCams [0].transform.LookAt (transform);
			cctvCams [0].GetComponent<Camera> ().fieldOfView = 35;
		}
	}

	public void WrongLaneCheck ()
	{
		if (!isInformed) {
			// isInformed is set at once rather than after the delay, so calls during the
			// two-second wait schedule nothing more.
			isInformed = true;
			Invoke ("AlertMsg", 2);
			inWrongLane = true;
		}
	}

	void enableCCtv ()
	{
		cameraFrame.SetActive (true);
		disableUi ();
		foreach (GameObject obj in cctvCams) {
			obj.SetActive (true);
		}
	}

	void disableCCtv ()
	{
		cameraFrame.SetActive (false);
		enableUi ();
		foreach (GameObject obj in cctvCams) {
			obj.SetActive (false);
		}
	}

	void enableUi ()
	{
		foreach (GameObject obj in UiItems) {
			obj.SetActive (true);
		}
	}

	void disableUi ()
	{
		foreach (GameObject obj in UiItems) {
			obj.SetActive (false);
		}
	}

	void AlertMsg ()
	{
		disableCCtv ();
		GameObject.Find ("_DialogueManager").GetComponent<DialogueManager> ().ShowAlert (6);
	}

}
