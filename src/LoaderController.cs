/*
 * Turns an arm and a holder about X from two scrollbars. Below 0.5 a joint turns toward one fixed
 * angle, above 0.5 toward another, and at exactly 0.5 it stays put. Neutral sets both scrollbars
 * to 0.5, which stops both joints.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class LoaderController : MonoBehaviour {

	public Transform Arm, Holder;
	public Scrollbar ArmScroller, HolderScroller;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// RotateTowards moves at most 5 degrees per second, so the arm takes about 9 seconds to go
		// from -50 to -5.
		if (ArmScroller.value < 0.5) {
			Quaternion Rot = Quaternion.Euler (-5, 0, 0);
			Arm.localRotation = Quaternion.RotateTowards (Arm.localRotation, Rot, Time.deltaTime*5f);
		} 
		else if(ArmScroller.value > 0.5)
		{
			Quaternion Rot = Quaternion.Euler (-50f, 0 , 0);
			Arm.localRotation = Quaternion.RotateTowards (Arm.localRotation, Rot, Time.deltaTime*5f);
		}

		if (HolderScroller.value < 0.5) {
			Quaternion Rot = Quaternion.Euler (35f, 0, 0);
			Holder.localRotation = Quaternion.RotateTowards (Holder.localRotation, Rot, Time.deltaTime*5f);
		} 
		else if (HolderScroller.value > 0.5) {
			Quaternion Rot = Quaternion.Euler (-50f, 0, 0);
			Holder.localRotation = Quaternion.RotateTowards (Holder.localRotation, Rot, Time.deltaTime*5f);
		}
	}

	public void Neutral()
	{
		ArmScroller.value = 0.5f;
		HolderScroller.value = 0.5f;
	}
}
