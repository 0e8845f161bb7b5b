/*
 * Runs a carousel for picking a vehicle, where CurrentVehicle starts at 0 and indexes both the
 * Vehicles and Specifications arrays. The arrow clicks swap which entry is active, and Update
 * hides the arrow that would step out of range. Select saves the index under "Vehicle" and loads
 * the next build-index scene; Back loads the previous one.
 */
using UnityEngine;
public class VehicleSelectionScript : MonoBehaviour {
	private int CurrentVehicle;
	public int TotalVehicles;
	public GameObject[] Vehicles;
	public GameObject[] Specifications;
	public GameObject LeftArrow;
	public GameObject RightArrow;
	public AudioClip ClickSound;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(CurrentVehicle == 0)
		{
			LeftArrow.SetActive (false);
		}
		else
		{
			LeftArrow.SetActive (true);
		}

		// With TotalVehicles 3, index 2 gives 3 >= 3, so the right arrow hides and index 3 can
		// never be clicked to.
		if(CurrentVehicle+1 >= TotalVehicles)
		{
			RightArrow.SetActive (false);
		}
		else
		{
			RightArrow.SetActive (true);
		}
	}

	public void sound_click()
	{
		this.GetComponent<AudioSource> ().PlayOneShot (ClickSound);
	}
	public void RightArrowClick()
	{
		// The current entry is hidden before the next is shown; the index changes only after both
		// arrays are updated.
		Vehicles [CurrentVehicle].SetActive (false);
		Vehicles [CurrentVehicle+1].SetActive (true);		

		Specifications [CurrentVehicle].SetActive (false);
		Specifications [CurrentVehicle+1].SetActive (true);
		CurrentVehicle += 1;
		sound_click ();
	}

	public void LeftArrowClick()
	{
		Vehicles [CurrentVehicle].SetActive (false);
		Vehicles [CurrentVehicle - 1].SetActive (true);

		Specifications [CurrentVehicle].SetActive (false);
		Specifications [CurrentVehicle - 1].SetActive (true);
		CurrentVehicle -= 1;
		sound_click ();
	}

	public void SelectBtnClick()
	{
		// Save writes the choice to disk before the scene changes.
		PlayerPrefs.SetInt ("Vehicle", CurrentVehicle);
		PlayerPrefs.Save ();
		Application.LoadLevel (Application.loadedLevel + 1);
		sound_click ();
	}

	public void BackBtnClick()
	{
		Application.LoadLevel (Application.loadedLevel - 1) ;
		sound_click ();
	}
}
