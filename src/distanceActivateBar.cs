using UnityEngine;

/// <summary>
/// Shows Bars while within 15 units of heap; nothing happens when heap is unset.
/// </summary>
public class distanceActivateBar : MonoBehaviour {



	public Transform heap;

	public GameObject Bars;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {


		if (heap && transform) 

		{

			if (Vector3.Distance (transform.position, heap.position) < 15) {


				Bars.SetActive (true);
			}

			else {

				Bars.SetActive (false);
			}


		}



	}
}
