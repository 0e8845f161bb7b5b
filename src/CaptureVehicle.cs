/*
 * Ends the game when a collider tagged 'criminal' lies within ray reach behind the object (5
 * units) or to either side (4 units). Each frame it casts three rays, and the first hit calls
 * GameController.GameOverMessage(2); isEnd keeps later hits from calling it again.
 */
using UnityEngine;

public class CaptureVehicle : MonoBehaviour
{

	RaycastHit hit;
	private bool isEnd;
	private int cycleNumber;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The debug ray shows the unit-length backward direction for 5 seconds, not the 5-unit
		// reach of the cast.
		Debug.DrawRay (transform.position, -transform.forward, Color.cyan, 5);

		if (Physics.Raycast (transform.position, -transform.forward, out hit, 5) && hit.collider.CompareTag ("criminal")) {
			if (!isEnd) {
				gameOver ();
			}
		}

		Debug.DrawRay (transform.position, -transform.right, Color.red, 5);

		if (Physics.Raycast (transform.position, -transform.right, out hit, 4) && hit.collider.CompareTag ("criminal")) {

			if (!isEnd) {
				gameOver ();
			}
		}

		// No debug ray is drawn for this rightward cast.
		if (Physics.Raycast (transform.position, transform.right, out hit, 4) && hit.collider.CompareTag ("criminal")) {
			if (!isEnd) {
				gameOver ();
			}		
		}
		
	
	}

	void gameOver ()
	{
		isEnd = true;
		Debug.Log ("captureeedd");
		GameObject.Find ("_GameManager").GetComponent<GameController> ().GameOverMessage (2);
	}
}
