using UnityEngine;

/// <summary>
/// Logs the rigidbody speed each frame; the offset from the start position is computed but unused.
/// </summary>
public class distance : MonoBehaviour {

	Vector3 currentpos;

	// Use this for initialization
	void Start () {
		

		currentpos = transform.position;
	}
	
	// Update is called once per frame
	void Update () {



		Vector3 temp = transform.position - currentpos;



		Debug.Log (GetComponent<Rigidbody> ().velocity.magnitude);

}




}
