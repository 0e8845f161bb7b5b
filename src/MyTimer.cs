/*
 * Counts down a level's time limit. Elapsed seconds are timeSinceLevelLoad minus start minus the
 * total paused time. Update shows GameController.extra_time minus that value as minutes and
 * seconds in the Minutes and Seconds texts, and saves elapsed whole seconds under the PlayerPrefs
 * key time. Once Toggle finds that elapsed time has reached timeDelay, the game controller is sent
 * game-over code 4. pause and resume bracket a pause so it is not counted, and Increment and
 * Decrement shift start.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class MyTimer : MonoBehaviour {
	
	public double start = -1, seconds = -1;
	private double startTime = -1;
	private  double start_paused_seconds   = -1;
	private  double paused_seconds         = -1;
	private bool  isStarted = false;
	private bool  isPaused  = false;
	public float timeDelay;

	GameObject MinutesObj;
	GameObject SecondsObj;
	GameObject MiliObj;

	Text TM;
	Text TS;
	Text TMM;
	GameObject feul;
	int lastchild;
	int mytime;
	int myt;
	/// <summary>
	/// Zeroes the pause totals and restarts counting from now. Start calls it and then sets the
	/// same values again.
	/// </summary>
	public void reset()
	{
		isStarted = false;
		start_paused_seconds  = 0;
		paused_seconds        = 0;
		isPaused              = false;
		start = Time.timeSinceLevelLoad;
		startTime = 0;
		
	}
	public void Start()
	{
		MinutesObj = GameObject.Find ("Minutes");
		TM = MinutesObj.GetComponent<Text> ();

		SecondsObj = GameObject.Find ("Seconds");
		TS = SecondsObj.GetComponent<Text> ();

		incrementedTime = 0;
		TM.color = Color.white;
	
		firstTime = true;
		feul = GameObject.Find ("FuelBackground");
		
		reset();
        startTime = 0;
		start     = Time.timeSinceLevelLoad;
		
		isStarted = true;
		isPaused  = false;
	
	}
	public static int incrementedTime;
	bool firstTime;
    void Update()
    {
        if (Toggle())
        {
            // The game-over message goes out only while GameController.isGameover is false.
            if (!GameController.isGameover)
            {
                PlayerPrefs.SetInt("time", (int)seconds);
                GameObject.Find("_GameManager").GetComponent<GameController>().GameOverMessage(4); //Game Over
            }
        }

        if (!isPaused)
        {
            if (!GameController.isGameover)
            {
                // With extra_time 125 and 10 seconds elapsed, the texts show 1 and 55. Values
                // below 10 show as a single digit because there is no format.
                int showTime = GameController.extra_time - (int)seconds;
                TM.text = (showTime / 60).ToString();
                TS.text = (showTime % 60).ToString();
                PlayerPrefs.SetInt("time", (int)seconds);
            }
        }

    }
	
	public void pause()
	{
		start_paused_seconds  = Time.timeSinceLevelLoad;
		isPaused              = true;
	}


	
	
	public void resume()
	{
		
		isPaused          = false;
		Debug.Log("Resume Called");
		// Adds the length of the pause that just ended to the total that is subtracted from
		// elapsed time.
		paused_seconds    = paused_seconds + Time.timeSinceLevelLoad - start_paused_seconds ;
		
	}
	
	public void SetTimeDuration(float t)
	{
		this.timeDelay = t;
	}
	
	public void Increment(float t)
	{
		// Moving start later removes t seconds of elapsed time. If that would put start in the
		// future, reset restarts the count at zero instead.
		start = start+t;
		if(start > Time.timeSinceLevelLoad)
		{
			reset();
		}
		
	}
	
	public void Decrement(float t)
	{
		// Moving start earlier adds elapsed time, even past level load.
		start = start-t;
		
	}
	
	/// <summary>
	/// Both getters refresh seconds only while the timer runs. While paused they return the value
	/// from the last refresh.
	/// </summary>
	public  int GetElapsedTime()
	{
		if(!isPaused)
		{
			seconds = Time.timeSinceLevelLoad - start -paused_seconds;
			return (int)(seconds);
		}
		else
			return (int)(seconds);
	}
	public  float GetElapsedSeconds()
	{
		if(!isPaused)
		{
			seconds = Time.timeSinceLevelLoad - start -paused_seconds;
			return (float)(seconds );
		}
		else
			return (float)( seconds);
	}
	
	
	
	/// <summary>
	/// startTime is cleared before the test, so the result only says whether total elapsed time has
	/// reached timeDelay. It then stays true on every later frame, and a timeDelay of 0 makes it
	/// true from the first frame.
	/// </summary>
	public bool Toggle()
	{
		if(!isPaused)
		{
			startTime = 0;
			seconds = Time.timeSinceLevelLoad - start -paused_seconds;
			if(seconds - startTime >= timeDelay )
			{
				startTime = seconds;
				return true;
			}				
			else
				return false;
			
		}
		else
			return false;
		
	}
	
}
