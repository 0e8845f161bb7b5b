using UnityEngine;

/// <summary>
/// Crane tool buttons: each selects one tool for Longcraneworking and clears the other two.
/// </summary>
public class CraneWrokingToolInput : MonoBehaviour {

	public static bool rotatecraneflag, rotateupflag, craneextendflag;

	public void RotateCrane () {
		rotatecraneflag = true;
		rotateupflag = false;
		craneextendflag = false;
	}

	public void RotateUp () {
		rotatecraneflag = false;
		rotateupflag = true;
		craneextendflag = false;
	}

	public void CraneExtend () {
		rotatecraneflag = false;
		rotateupflag = false;
		craneextendflag = true;
	}
}
