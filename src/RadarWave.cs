using UnityEngine;
using DG.Tweening;
public class RadarWave : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Turns 60 degrees per second about Z, one full turn every 6 seconds.
		transform.Rotate (0f, 0f, Time.deltaTime * 60);
	}
}
