/*
 * Runs four signal groups in a fixed cycle on one coroutine. Each group in turn shows yellow for 1
 * second, then green for 7 seconds while the previous group turns red. Its block object is
 * deactivated while that group is green and activated again when it goes yellow. The order is 0,
 * 1, 2, 3, and then the cycle restarts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TrafficSignalManager : MonoBehaviour {

	public GameObject[] red_lights;
	public GameObject[] green_lights;
	public GameObject[] yellow_lights;
	public GameObject[] block;


	// Use this for initialization
	void Start () {
		StartCoroutine (StartSignal());
		
	}
	
	// Update is called once per frame
	void Update () {


	}


	IEnumerator StartSignal()
	{
		// The first step clears red on group 0 and puts group 3 into its yellow-and-blocked state,
		// so the cycle starts as if group 3 were just finishing.
		red_lights [0].SetActive (false);

		block [3].SetActive (true);
		green_lights [3].SetActive (false);
		yellow_lights [3].SetActive (true);


		yellow_lights [0].SetActive (true);

		// From this yield onward, each group change is two steps: a 1-second yellow overlap, then
		// a 7-second green.
		yield return new WaitForSeconds (1);

		yellow_lights [0].SetActive (false);
		yellow_lights [3].SetActive (false);

		green_lights [0].SetActive (true);
		block [0].SetActive (false);

		red_lights [3].SetActive (true);

		yield return new WaitForSeconds (7);



		yellow_lights [1].SetActive (true);
		yellow_lights [0].SetActive (true);
		green_lights [0].SetActive (false);
		red_lights [1].SetActive (false);
		block [0].SetActive (true);

		yield return new WaitForSeconds (1);

		yellow_lights [1].SetActive (false);
		yellow_lights [0].SetActive (false);
		green_lights [1].SetActive (true);
		block [1].SetActive (false);
		red_lights [0].SetActive (true);




		yield return new WaitForSeconds (7);





		yellow_lights [1].SetActive (true);
		yellow_lights [2].SetActive (true);
		green_lights [1].SetActive (false);
		red_lights [2].SetActive (false);
		block [1].SetActive (true);

		yield return new WaitForSeconds (1);

		yellow_lights [1].SetActive (false);
		yellow_lights [2].SetActive (false);
		green_lights [2].SetActive (true);
		red_lights [1].SetActive (true);
		block [2].SetActive (false);

		yield return new WaitForSeconds (7);

		yellow_lights [2].SetActive (true);
		yellow_lights [3].SetActive (true);
		green_lights [2].SetActive (false);
		red_lights [3].SetActive (false);
		block [2].SetActive (true);
		yield return new WaitForSeconds (1);



		yellow_lights [2].SetActive (false);
		yellow_lights [3].SetActive (false);
		green_lights [3].SetActive (true);
		red_lights [2].SetActive (true);
		block [3].SetActive (false);



		yield return new WaitForSeconds (7);

		// A fresh coroutine is started for the next cycle; one full cycle takes 4 * (1 + 7) = 32
		// seconds.
		StartCoroutine (StartSignal ());



	}
}
