/*
 * Plays a CCTV scene for an accident. Shortly after start it shows the camera frame and the CCTV
 * cameras and hides the listed UI items. A trigger or a DestroyPerson call then aims the first
 * camera at the target and hides the target. A 'todestroy' trigger pushes the target and, 2.2
 * seconds later, marks an accident; the next Update then restores the UI, hides the cameras and
 * asks the dialogue manager for alert 8, once. DestroyPerson does that restore at once and asks
 * for alert 7.
 */
using UnityEngine;

public class AccidentViolation : MonoBehaviour
{

	public GameObject[] cctvCams;
	public GameObject[] UiItems;
	public GameObject CameraFrame;
	private bool isAccident;
	private bool isInformed;
	public Rigidbody target;
	// Use this for initialization
	void Start ()
	{
		// Invoke finds the method by its name string, so renaming enablecctvCams needs this string
		// changed too.
		Invoke ("enablecctvCams", 0.1f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// isAccident stays true on every later frame, so isInformed is what limits the restore and
		// the alert to one run.
		if (isAccident && !isInformed) {
			isInformed = true;
			disablecctvCams ();
			GameObject.Find ("_DialogueManager").GetComponent<DialogueManager> ().ShowAlert (8);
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

	void enablecctvCams ()
	{
		CameraFrame.SetActive (true);
		disableUi ();
		foreach (GameObject obj in cctvCams) {
			obj.SetActive (true);
		}
	}

	void disablecctvCams ()
	{
		enableUi ();
		CameraFrame.SetActive (false);
		foreach (GameObject obj in cctvCams) {
			obj.SetActive (false);
		}
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag ("todestroy")) {
			Debug.Log ("entered to destroy");
			// The blast point is the target's own position, and the upwards modifier of 1 lowers
			// that point by one unit, so the push of 1200 within radius 10 comes mostly from
			// below.
			target.AddExplosionForce (1200, target.transform.position, 10f, 1F);
			cctvCams [0].transform.LookAt (target.transform);
			cctvCams [0].GetComponent<Camera> ().fieldOfView = 35;
			// The target stays visible for 2.2 seconds after the push; blasted then hides it and
			// sets isAccident for Update to act on.
			Invoke ("blasted", 2.2f);
		}
		if (other.CompareTag ("destroyperson")) {
			cctvCams [0].transform.LookAt (target.transform);
			cctvCams [0].GetComponent<Camera> ().fieldOfView = 45;
			// This path hides the target without setting isAccident, so Update raises no alert
			// from it.
			target.gameObject.SetActive (false);
		}
	}

	void blasted ()
	{
		isAccident = true;
		target.gameObject.SetActive (false);
	}

	public void DestroyPerson ()
	{
		Debug.Log ("at 5");
		target.gameObject.SetActive (false);
		cctvCams [0].transform.LookAt (target.transform);
		cctvCams [0].GetComponent<Camera> ().fieldOfView = 35f;
		disablecctvCams ();
		GameObject.Find ("_DialogueManager").GetComponent<DialogueManager> ().ShowAlert (7);
	}
}
