using UnityEngine;

public class GPSHandler : MonoBehaviour {

	public Camera mapCam;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnGPSPressed(){
		// Viewport rects are normalized 0 to 1. This one opens the map into a large view.
		mapCam.rect = new Rect (0.16f, 0.21f, 1, 0.69f);
    }
	public void GPSEnded()
    {
        // x is -0.62 and width 0.9, so only the part from 0 to 0.28 shows, as a small strip.
        mapCam.rect = new Rect(-0.62f, 0.7f, 0.9f, 0.27f);
    }
}
