/*
 * Moves three crane parts from three UI sliders, each gated by a static flag on
 * CraneWrokingToolInput. The upper part turns about Y, the upper bar tilts about X within limits,
 * and the extending bar slides along local Z within limits. A slider above 0.5 moves its part one
 * way, below 0.5 the other way, and exactly 0.5 holds it still. The sliders are looked up by name
 * on every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Longcraneworking : MonoBehaviour {

	public GameObject CraneUperPart;
	public GameObject CraneUperBar;
	public GameObject craneextendedbaar;
	public GameObject CraneController;
	bool rotatecrane;
	bool rotateup;
	bool craneextend;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (CraneWrokingToolInput.rotatecraneflag) {
			Debug.Log ("rotation");
			if(GameObject.Find("CraneUpperRoate").GetComponent<Slider>().value>0.5)
			{
				CraneUperPart.transform.Rotate (new Vector3 (0f, Time.deltaTime*10f, 0f));
			}
			else if(GameObject.Find("CraneUpperRoate").GetComponent<Slider>().value<0.5)
			{
				CraneUperPart.transform.Rotate (new Vector3 (0f, Time.deltaTime * -10f, 0f));
			}
		}
		if (CraneWrokingToolInput.rotateupflag) {
			
			if(GameObject.Find("CraneDipper").GetComponent<Slider>().value>0.5)
			{
				// The limit is checked against the quaternion's x component, not an angle in
				// degrees. The check runs before the step, so the last frame can carry the bar
				// slightly past the limit.
				if (CraneUperBar.transform.localRotation.x >= -0.2754253) {
					CraneUperBar.transform.Rotate (new Vector3 ( Time.deltaTime*-10, 0f, 0f));

				}
			}
			else if(GameObject.Find("CraneDipper").GetComponent<Slider>().value<0.5)
			{
				if (CraneUperBar.transform.localRotation.x <= -0.009537593) {
					CraneUperBar.transform.Rotate (new Vector3 ( Time.deltaTime*10, 0f, 0f));
				}
			}
		}

		if (CraneWrokingToolInput.craneextendflag) {
			// While the flag is set, the bar's rotation is forced to 355 degrees about Y on every
			// frame, whatever turned it before.
			craneextendedbaar.transform.localRotation = Quaternion.Euler (new Vector3 (0f, 355f, 0f));

			if(GameObject.Find("CraneBoom").GetComponent<Slider>().value>0.5){
				// Extends at 1 unit per second while local Z is within the limit. As with the
				// tilt, the final step can end a little beyond it.
				if (craneextendedbaar.transform.localPosition.z <= 6.570358) {
					craneextendedbaar.transform.localPosition = new Vector3 (craneextendedbaar.transform.localPosition.x, craneextendedbaar.transform.localPosition.y, +Time.deltaTime + craneextendedbaar.transform.localPosition.z);
				}
			}
			else if(GameObject.Find("CraneBoom").GetComponent<Slider>().value<0.5)
			{
				if (craneextendedbaar.transform.localPosition.z >= 4.986849) {
					craneextendedbaar.transform.localPosition = new Vector3 (craneextendedbaar.transform.localPosition.x, craneextendedbaar.transform.localPosition.y, -1*Time.deltaTime + craneextendedbaar.transform.localPosition.z);
				}

			}

		}
	}
}
