using UnityEngine;
using DG.Tweening;
public class RotateRoller : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
  	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Turns 125 degrees per second about local X, independent of frame rate.
		transform.Rotate (Time.deltaTime * 125, 0, 0);
	}
}
