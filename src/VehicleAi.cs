/*
 * Spins four tyre transforms at a fixed 150 degrees per second around their local X axis. It also
 * draws an 8-unit debug ray forward from half a unit below the pivot.
 */
using UnityEngine;

public class VehicleAi : MonoBehaviour {



	public Transform[] tyres;
	RaycastHit hit;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {




		// tyres needs at least four entries.
		tyres [0].Rotate (Time.deltaTime *150, 0, 0);
		tyres [1].Rotate (Time.deltaTime *150, 0, 0);
		tyres [2].Rotate (Time.deltaTime *150, 0, 0);
		tyres [3].Rotate (Time.deltaTime *150, 0, 0);


		Debug.DrawRay (transform.position + new Vector3(0,-0.5f,0), transform.forward *8 , Color.green);

		if(Physics.Raycast ( transform.position + new Vector3(0,-0.5f,0) , transform.forward , out hit))
		{

		}






	}





}
