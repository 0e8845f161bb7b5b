using UnityEngine;

public class FanRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// The step is Time.fixedTime * 5 degrees per frame, so it grows over time. At 10 s each
		// frame turns the object 50 degrees.
		transform.Rotate(0,0,Time.fixedTime * 5);
	}
}
