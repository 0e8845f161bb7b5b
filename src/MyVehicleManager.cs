/*
 * Holds scene references for vehicles, reverse targets, inside cameras, follow cameras and crane
 * controls, and has no behaviour of its own.
 */
using UnityEngine;
using DG.Tweening;
public class MyVehicleManager : MonoBehaviour {
	public GameObject[] Vehicles;
	public GameObject[] reverse_targets;
	public Camera[] inside_cams;
	public SmoothFollow sf;
	public SmoothFollow reversefollow;
	public SmoothFollowOld free_follow;
	public GameObject crane_controls;
	GameObject CameraObj;
	int current_level;
}
