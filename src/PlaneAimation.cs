using UnityEngine;
using DG.Tweening;
public class PlaneAimation : MonoBehaviour {

	public GameObject AirPlane;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Turns this object every frame to face the airplane.
		transform.LookAt (AirPlane.transform.position);
	}
}
