/*
 * Shows the CCTV cameras and the frame and hides the UI items right after start, then waits for
 * SeatBeltCheck. The first call asks for alert 3, hides the cameras and restores the UI;
 * isInformed turns every later call into a no-op.
 */
using UnityEngine;
using UnityEngine.UI;

public class SeatBeltViolation : MonoBehaviour
{
	public GameObject[] UiItems;
	public GameObject[] cctv_Cams;
	public GameObject cameraFrame;
	private bool isInformed;
	// Use this for initialization
	void Start ()
	{
		Invoke ("enableCCtv", 0.0001f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void SeatBeltCheck ()
	{
		if (!isInformed) {
			isInformed = true;
			GameObject.Find ("_DialogueManager").GetComponent<DialogueManager> ().ShowAlert (3);
			disableCCtv ();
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

	void enableCCtv ()
	{
		// UI items are hidden before the frame is shown, the reverse of the order used in
		// disableCCtv.
		disableUi ();
		cameraFrame.SetActive (true);
		foreach (GameObject obj in cctv_Cams) {
			obj.SetActive (true);
		}
	}

	void disableCCtv ()
	{
		cameraFrame.SetActive (false);
		enableUi ();
		foreach (GameObject obj in cctv_Cams) {
			obj.SetActive (false);
		}
	}
}
