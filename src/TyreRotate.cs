using UnityEngine;

/// <summary>
/// Spins four tyre objects at a fixed Speed in degrees per second, regardless of motion.
/// </summary>
public class TyreRotate : MonoBehaviour {
	public GameObject[] Tyres;
	public float Speed = 80.0f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		Tyres [0].transform.Rotate (Time.deltaTime * Speed , 0 , 0);
		Tyres [1].transform.Rotate (Time.deltaTime * Speed , 0 , 0);
		Tyres [2].transform.Rotate (Time.deltaTime * Speed , 0 , 0);
		Tyres [3].transform.Rotate (Time.deltaTime * Speed , 0 , 0);


	}
}
