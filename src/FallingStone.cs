/*
 * Runs a timed intro seen only through the fall camera. fallingObject slides for 6 seconds and
 * this object spins for 10, both by fixed steps per frame. After 11 seconds the other cameras come
 * back and this object destroys itself.
 */
using UnityEngine;

public class FallingStone : MonoBehaviour 
{
    public GameObject fallingObject;
	public  Camera fallCamera;
	public  Camera mainCamera;
    public Camera secondCamera;
    public Camera uiCamera;
	
	
	void Start()
	{
		mainCamera.enabled = false;
        secondCamera.enabled = false;
		fallCamera.enabled = true;
        uiCamera.enabled = false;
	}
	void Update()
	{
		float time = Time.timeSinceLevelLoad;

		if(time < 6)
		{	
			fallingObject.transform.Translate(0,0,-0.01f);
		}	
		if(time < 10)
		{	
			transform.Rotate(new Vector3(1.2f, 0,2.5f));
		}
		if(time > 11)
		{
			mainCamera.enabled = true;
			fallCamera.enabled = false;
            uiCamera.enabled = true;
            secondCamera.enabled = true;
			
			Destroy(transform.gameObject);
		}
    }
}
