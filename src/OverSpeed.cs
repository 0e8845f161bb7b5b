/*
 * Shortly after start it hides the UI items and shows the camera frame and three CCTV cameras,
 * then waits for CheckOverSpeed. The first call sets isViolated, so Update aims the first camera
 * at this object with a 32-degree view on every frame. One second later showAlert restores the UI,
 * hides the cameras and asks for alert 2.
 */
using UnityEngine;

public class OverSpeed : MonoBehaviour
{

	public GameObject[] cctvCams;
	public GameObject cameraFrame;
	public GameObject[] UiItems;
	private bool isInformed;
	private bool isViolated;
	// Use this for initialization
	void Start ()
	{
		Invoke ("EnableCameras", 0.0001f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Nothing clears isViolated, so once set, the first camera follows this object on every
		// later frame.
		if (isViolated) {
			cctvCams [0].transform.LookAt (transform);
			cctvCams [0].GetComponent<Camera> ().fieldOfView = 32;
		}
	}

	void EnableCameras ()
	{
		disableUi ();
		cameraFrame.SetActive (true);
		// cctvCams needs at least three entries; any entries past index 2 are left as they are.
		cctvCams [0].SetActive (true);
		cctvCams [1].SetActive (true);
		cctvCams [2].SetActive (true);
	}

	void disableCameras ()
	{
		enableUi ();
		cameraFrame.SetActive (false);
		cctvCams [0].SetActive (false);
		cctvCams [1].SetActive (false);
		cctvCams [2].SetActive (false);
	}

	void disableUi ()
	{
		foreach (GameObject obj in UiItems) {
			obj.SetActive (false);
		}
	}

	void enableUi ()
	{
		foreach (GameObject obj in UiItems) {
			obj.SetActive (true);
		}
	}

	public void CheckOverSpeed ()
	{
		if (!isInformed) {
			isViolated = true;
			Invoke ("showAlert", 1);
		}
	}

	void showAlert ()
	{
		isInformed = true;
		disableCameras ();
		GameObject.Find ("_DialogueManager").GetComponent<DialogueManager> ().ShowAlert (2);
	}
}
