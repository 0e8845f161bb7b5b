/*
 * Scrolls this object's texture along V by Time.time times Speed while the excavator moves
 * forward, and by the negative while it reverses. Otherwise the offset is reset to zero.
 */
using UnityEngine;
using DG.Tweening;
public class OceanMovement : MonoBehaviour {
	
	public  float UserSpeed =1;
	public static float  Speed;
	// Use this for initialization
	void Start () {

		// Speed is static, so the last OceanMovement to start sets it for every instance.
		Speed = UserSpeed;
	}
	
	// Update is called once per frame
	void Update () {

		if (ExcavatorHandler.isForward) {
			GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (0 , Time.time * Speed);
		} else if (ExcavatorHandler.isReverse) {
			GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (0, Time.time * -Speed);
		} else {
			GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (0, Time.time * 0);
		}
	}
}
