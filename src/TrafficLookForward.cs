using UnityEngine;

/// <summary>
/// Pauses the navMove while something tagged police is straight ahead and resumes for any other
/// hit.
/// </summary>
public class TrafficLookForward : MonoBehaviour {


	
		private RaycastHit hit;


	SWS.navMove navmove;                // script of navMove ;



	// Use this for initialization
	void Start () {
		
		navmove = GetComponent<SWS.navMove> ();
	}

	// Update is called once per frame
	void Update () {

		// The ray has no length limit; multiplying the direction by 6 does not shorten it.
		if(Physics.Raycast (transform.position, transform.forward *6 , out hit))
		{

			Debug.DrawRay(transform.position , transform.forward *6 , Color.green);

			if (hit.collider.tag == "police") {
				navmove.Pause (0);
				print ("Bus is Ahead");
			} 
			else
		
			{
				navmove.Resume ();
			}
		}

	}
}
