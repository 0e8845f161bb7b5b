/*
 * Forces landscape orientation, then stretches the object's X scale and X position by the screen's
 * aspect ratio relative to an 800 by 480 reference, so wider screens spread it farther.
 * MultiScaleX applies the same position change to any object.
 */
using UnityEngine;

public class MultiresolutionObject : MonoBehaviour {

	public float x,y;
	SpriteRenderer render;

	// Use this for initialization
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		render = gameObject.GetComponent<SpriteRenderer> ();

		Vector3 offset = Camera.main.WorldToScreenPoint (render.transform.localScale);
		
		float _width = Screen.width;
		float _height = Screen.height;

		float _xscale = transform.localScale.x;

		// At 1280x720 the factor is 0.6 * 1.778, about 1.07, so an X scale of 1 becomes about
		// 1.07.
		float _mutipliedHorizontalX = _xscale * 480 / 800 * (_width / _height);
		
		transform.localScale = new Vector3 (_mutipliedHorizontalX, transform.localScale.y, transform.localScale.z);

		// Position uses the same factor as scale. At 800x480 the factor is exactly 1, so nothing
		// moves.
		float _new_x_mutipiled = (transform.localPosition.x * 480 / 800) * (_width / _height);
		transform.localPosition = new Vector3 (_new_x_mutipiled, transform.localPosition.y,transform.localPosition.z);
	}

	public static void MultiScaleX(GameObject obj)
	{
		// Each call multiplies again, so calling it twice on one object scales its position by the
		// factor squared.
		float _new_x_multipiled = (obj.transform.localPosition.x * 480 / 800) * Screen.width / Screen.height;
		obj.transform.localPosition = new Vector3 (_new_x_multipiled, obj.transform.localPosition.y, obj.transform.localPosition.z);
	}
}
