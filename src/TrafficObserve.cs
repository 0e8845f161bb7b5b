using UnityEngine;

/// <summary>
/// Halts the navMove for a second while a block collider is ahead and resumes when the ray hits
/// nothing.
/// </summary>
public class TrafficObserve : MonoBehaviour {

	private RaycastHit hit;

	// Use this for initialization
	void Start () {



		
	}
	
	// Update is called once per frame
	void Update () {

		Debug.DrawRay (transform.position, transform.forward * 2 , Color.green);

		// With no distance given the ray is unlimited; hits that are not block leave the mover as
		// it is.
		if (Physics.Raycast (transform.position, transform.forward *2, out hit)) {

			if (hit.collider.CompareTag ("block")) {


				GetComponent<SWS.navMove> ().Pause (1f);
			}
		} 
		else
		{
			GetComponent<SWS.navMove> ().Resume ();
		}

			
	}
}
