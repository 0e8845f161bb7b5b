using UnityEngine;

/// <summary>
/// Empty behaviour: Start, Update and stopCar do nothing.
/// </summary>
public class carToAccident : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void stopCar()
	{
		
	}
}
