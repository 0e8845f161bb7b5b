/*
 * Right after start it hides the UI items and shows three CCTV cameras and the frame. Each
 * CheckSignalViolation variant starts a coroutine that tests one red light. If that light is
 * active, the checkpoint is flagged and ShowAlert runs two seconds later, which restores the UI,
 * hides the cameras and sets isInformed. Until then, Update aims the chosen camera at this object
 * with a 32-degree view.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SWS;

/// <summary>
/// Three signal checkpoints; passing one while its red light is active triggers alert 1 two seconds
/// later.
/// </summary>
public class TrafficViolation : MonoBehaviour {
	
	public GameObject[] red_signal;
	public navMove nav;
	/// <summary>
	/// One flag per checkpoint, matched by index with red_signal and cctv_cam; all three arrays
	/// need at least three entries.
	/// </summary>
	bool[]isViolated=new bool[3];
	public Camera[] cctv_cam;
	bool isInformed;
	public GameObject cameraFrame;
	public GameObject[] UiItems;
	// Use this for initialization
	void Start ()
	{
		Invoke ("EnableCameras", 0.0000001f);
	}

	// Update is called once per frame
	void Update ()
	{

		// Only the first violated checkpoint is framed, by its own camera.
		if (isViolated [0]) {
			cctv_cam [0].transform.LookAt (transform);
			cctv_cam [0].fieldOfView=32;
		} else if (isViolated [1]) {
			cctv_cam [1].transform.LookAt (transform);
			cctv_cam [1].fieldOfView=32;
		} else if (isViolated [2]) {
			cctv_cam [2].transform.LookAt (transform);
			cctv_cam [2].fieldOfView=32;
		}
	}

	public void CheckSignalViolation ()
	{
		
		if (!isInformed) {
			StartCoroutine (CheckSignal ());
		}
		
	}

	public void CheckSignalViolation1 ()
	{
		if (!isInformed) {
			StartCoroutine (CheckSignal1 ());
		}
	}

	public void CheckSignalViolation2 ()
	{
		if (!isInformed) {
			StartCoroutine (CheckSignal2 ());
		}
	}

	IEnumerator CheckSignal ()
	{

		// The light is read only once, at the moment of the call, so a light that turns red
		// afterward is not seen.
		if (red_signal [0].activeSelf) {
			Debug.Log ("violateed signal");
			isViolated [0] = true;
			Invoke ("ShowAlert", 2.0f);
				
		}

		yield return new WaitForSeconds (1.0f);
	}
	
	IEnumerator CheckSignal1 ()
	{
		
		if (red_signal [1].activeSelf ) {		
			Debug.Log ("violateed signal");	
			isViolated [1] = true;
			Invoke ("ShowAlert", 2.0f);
			
			
		}
		
		yield return new WaitForSeconds (1.0f);
	}
	
	IEnumerator CheckSignal2 ()
	{
		
		if (red_signal [2].activeSelf) {
			Debug.Log ("violateed signal");				
			isViolated [2] = true;
			Invoke ("ShowAlert", 2.0f);
			
			
		}
		
		yield return new WaitForSeconds (1.0f);
	}

	void ShowAlert ()
	{
		GameObject.Find ("_DialogueManager").GetComponent<DialogueManager> ().ShowAlert (1);
		isInformed = true;
		DisableCameras ();
	}

	void EnableCameras ()
	{
		DisableUiItems ();
		cameraFrame.SetActive (true);
		// cctv_cam holds Camera components, so their GameObjects are the ones switched on and off.
		cctv_cam [0].gameObject.SetActive (true);
		cctv_cam [1].gameObject.SetActive (true);
		cctv_cam [2].gameObject.SetActive (true);
	}

	void DisableCameras ()
	{
		EnableUiItems ();
		cameraFrame.SetActive (false);
		cctv_cam [0].gameObject.SetActive (false);
		cctv_cam [1].gameObject.SetActive (false);
		cctv_cam [2].gameObject.SetActive (false);
	}

	void EnableCar ()
	{	
		cctv_cam [0].gameObject.SetActive (false);
	}

	void EnableUiItems ()
	{
		foreach (GameObject obj in UiItems) {
			obj.SetActive (true);
		}
	}

	void DisableUiItems ()
	{
		foreach (GameObject obj in UiItems) {
			obj.SetActive (false);
		}
	}
}
