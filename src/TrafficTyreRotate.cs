/*
 * Spins four tyre objects about their local x axis at 250 degrees per second while the navMove
 * component's CheckStatus returns false; Tyres needs at least four entries.
 */
using UnityEngine;
using SWS;

public class TrafficTyreRotate : MonoBehaviour
{
	public GameObject[] Tyres;
	navMove nav;
	bool isRotate;
	// Use this for initialization
	void Start ()
	{
		nav = GetComponent<navMove> ();
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (!nav.CheckStatus ()) {
			Tyres [0].transform.Rotate (Time.deltaTime * 250, 0, 0);
			Tyres [1].transform.Rotate (Time.deltaTime * 250, 0, 0);
			Tyres [2].transform.Rotate (Time.deltaTime * 250, 0, 0);
			Tyres [3].transform.Rotate (Time.deltaTime * 250, 0, 0);
		}
	}
}
