/*
 * Holds UI button callbacks that only set flags on a CarController. Braking clears gas,
 * accelerating clears brakes, and the gear buttons set isForwardGear and release the brakes.
 */
using UnityEngine;

public class carInputController : MonoBehaviour {

    public CarController carscript;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}



	public void ApplyBreak()
	{


		carscript.apply_brakes = true;
		carscript.apply_gas = false;



	}


	public void RemoveBreak()
	{

		// Gas is not restored here; it returns only through AccelerationStart.
		carscript.apply_brakes = false;
	}



	public void ReverseStop()
	{
		// Gas is cut before switching to reverse, so the car does not keep driving in the new gear
		// until acceleration is pressed again.
		carscript.apply_gas = false;
		carscript.isForwardGear = false;

	}



    public void AccelerationStart()
    {

        carscript.apply_gas = true;
		carscript.apply_brakes = false;

    }




    public void AccelerationStop()
    {
        carscript.apply_gas = false;

    }



	public void Forward()
	{

		carscript.isForwardGear = true;
		carscript.apply_brakes = false;


	}


	public void Reverse()
	{

		carscript.isForwardGear = false;
		carscript.apply_brakes = false;
	}

}
