/*
 * Stops and starts a navMove agent from the state of a signal light. Each public CheckSignal
 * method starts a polling chain for one light index. Each step pauses nav if that red object is
 * active, resumes it if the green one is, and otherwise changes nothing. It then waits 0.5 seconds
 * and starts a new coroutine for the next check.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TrafficStopper : MonoBehaviour {


	public GameObject[] RedSignal;
	public GameObject[] GreenSiganl;

	public SWS.navMove nav;


	// Use this for initialization
	void Start () {
		
	}
	


	public void CheckSignal()
	{
		StartCoroutine (CheckRoutine ());



	}

	public void CheckSignal2()
	{
		StartCoroutine (CheckRoutine2 ());



	}

	public void CheckSignal3()
	{
		StartCoroutine (CheckRoutine3 ());



	}


	IEnumerator CheckRoutine()
	{


		if (RedSignal [0].activeSelf == true) {
			nav.Pause (0);
		}

		else if (GreenSiganl [0].activeSelf == true) {

			nav.Resume ();
			// StopAllCoroutines ends every chain on this component, including any CheckRoutine2 or
			// CheckRoutine3 chain. This chain stops at its next yield, so the restart below is not
			// reached.
			StopAllCoroutines ();
		}



		yield return new WaitForSeconds (0.5f);
		StartCoroutine (CheckRoutine ());

	}



	IEnumerator CheckRoutine2()
	{


		if (RedSignal [1].activeSelf == true) {
			nav.Pause (0);
		}

		else if (GreenSiganl [1].activeSelf == true) {

			nav.Resume ();
			StopAllCoroutines ();
		}



		yield return new WaitForSeconds (0.5f);
		StartCoroutine (CheckRoutine2 ());

	}

	IEnumerator CheckRoutine3()
	{


		if (RedSignal [2].activeSelf == true) {
			nav.Pause (0);
		}

		else if (GreenSiganl [2].activeSelf == true) {

			nav.Resume ();

			// This chain ends only itself, leaving any other running checks on this component
			// untouched.
			yield break;
		}



		yield return new WaitForSeconds (0.5f);
		StartCoroutine (CheckRoutine3 ());

	}



}
