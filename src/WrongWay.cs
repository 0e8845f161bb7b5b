/*
 * Shows the CCTV cameras and the frame and hides the UI items 0.1 seconds after start. The first
 * WrongLaneCheck call asks for alert 5, sets the lane flag, hides the cameras and restores the UI
 * at once. From then on, Update keeps the second camera aimed at this object.
 */
using UnityEngine;

public class WrongWay : MonoBehaviour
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
			// cctvCams needs at least two entries for this index, and the camera's field of view
			// is left as it is.
			cctvCams [1].transform.LookAt (transform);

		}
	}

	public void WrongLaneCheck ()
	{
		if (!isInformed) {
			isInformed = true;
			GameObject.Find ("_DialogueManager").GetComponent<DialogueManager> ().ShowAlert (5);
			inWrongLane = true;
			disableCCtv ();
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

}
