using UnityEngine;
using EVP;
using UnityEngine.UI;

/// <summary>
/// Routes the on-screen buttons into static flags read elsewhere, so every instance shares one
/// state.
/// </summary>
public class VehiclesInput : MonoBehaviour 
{
	public static int race=0;

	public VehicleStandardInput CarInput;
	public GameObject main_cam;
	public GameObject reverse_cam;
	public GameObject dash_board;
		public GameObject ForwardBtn;
		public GameObject ReverseBtn;
	private bool is_dash_board;
	public Text direction_txt;

	public AudioClip brake;


	GameObject manager;

	public static int brakeVal;
	public static int reverse;

	/*--Steering Wheel Varibales---*/
	public	SteeringWheel steer_wheel;
	//after SteeringWheel script set one float value between 1 to -1. assigned to steerValue vari. this steerValue value after pass to
	//wheelcollider steerAngle
	private bool isReverse;
    public static float steerValue;
    /*--Steering Wheel Varibales---end--*/


	// Use this for initialization
	void Start () 
	{
		manager = GameObject.Find ("_GameManager");
		
	}

	void Update()
	{
		/*------------Steering Wheel-----*/

		steerValue = steer_wheel.GetClampedValue();	
		/*------------Steering Wheel-----end*/
	}

	/// <summary>
	/// The same pedal sets reverse or race depending on the current gear.
	/// </summary>
	public void RacePressed()
	{
		if (isReverse) {

			reverse = 1;

		} 
		else 
		{
			race = 1;
		}
	}


	/// <summary>
	/// Clears both flags, since the gear may have changed while the pedal was held.
	/// </summary>
	public void RaceEnded()
	{


		if (isReverse) {

			reverse = 0;
			race = 0;
		} else {

			race = 0;
			reverse = 0;
		}
	}


	public void BrakePressed()
	{
		manager.GetComponent<AudioSource> ().PlayOneShot (brake);

		brakeVal = 1;

	}

	public void BrakeEnded()
	{


		// Release stores -1, not 0.
		brakeVal = -1;
	}


	public void ForwardGear()
	{
		isReverse = false;

		ReverseBtn.SetActive (true);
		ForwardBtn.SetActive (false);

		direction_txt.text = "F";

		reverse_cam.SetActive (false);
		// The camera height is reset to 10 each time the gear changes.
		main_cam.transform.position = new Vector3(main_cam.transform.position.x , 10 ,main_cam.transform.position.z);
		main_cam.SetActive (true);
	}


	public void ReverseGear()
	{
		isReverse = true;

		ReverseBtn.SetActive (false);
		ForwardBtn.SetActive (true);


		direction_txt.text = "R";

		reverse_cam.transform.position = new Vector3(reverse_cam.transform.position.x , 10 ,reverse_cam.transform.position.z);
		reverse_cam.SetActive (true);
		main_cam.SetActive (false);
	}


}
