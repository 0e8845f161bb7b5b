/*
 * Turns the player camera left and right from a drag by one finger that began inside a fixed
 * screen rectangle. The stored finger id ties the drag to that touch and is cleared when the touch
 * ends or is cancelled. On each frame the camera yaws by 0.02 degrees per pixel of horizontal
 * distance from where the touch began.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchRectangle : MonoBehaviour
{
		
		Vector2 refRotation;
		public Camera playerCamera;
		private int fingerid = -1;
		public int DragValue;

		// Use this for initialization
		void Start ()
		{
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Pixel coordinates from the bottom-left corner: x from 150 up to 490 and y from
				// 150 up to 300.
				Rect r = new Rect (150, 150, 340, 150);
		
				// iterate through each touch
				foreach (Touch touch in Input.touches) {
						if (touch.phase == TouchPhase.Began) {
								if (r.Contains (touch.position)) {
										print ("Inside");
										refRotation = touch.position;
										fingerid = touch.fingerId;
								}
						}
						if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
								if (touch.fingerId == fingerid) {
										fingerid = -1;
								}
						} else if (touch.fingerId == fingerid) {					
				
								// The offset is measured from the start point, not from the last
								// frame, so holding a finger 100 pixels to the right keeps turning
								// the camera 2 degrees on every frame.
								playerCamera.transform.Rotate (Vector3.up * (touch.position.x - refRotation.x) * 0.02f); //Left Right
						}			
				}

		}
	
	
}
