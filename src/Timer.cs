/*
 * Counts the seconds since level load, less a start offset and the time spent paused. It shows the
 * time left for the level as minutes and seconds and saves the elapsed whole seconds under the
 * 'time' preference. Each Update first applies any static incrementedTime as an offset. Toggle
 * then reports each time timeDelay seconds have passed since its last report, and a report while
 * GameController.isGameover is false calls GameOverMessage(4). pause and resume add paused spans
 * to paused_seconds, and Increment and Decrement move start to give or take elapsed time.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

	bool isStarted;
	bool isPaused;
	public double start = -1;
	double startTime = -1;
	public double seconds = -1;
	public float timeDelay;
	double start_paused_seconds = -1;
	double paused_seconds = -1;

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

	public static int incrementedTime;

	bool firstTime;

	public void reset()
	{
		isStarted = false;
		start_paused_seconds = 0;
		paused_seconds = 0;
		isPaused = false;
		// Setting start to now and clearing the pause totals makes the elapsed time restart from
		// 0.
		start= Time.timeSinceLevelLoad;
		startTime=0;
	}
	
	public void Start () {
		MinutesObj = GameObject.Find ("Minutes");
		TM = MinutesObj.GetComponent<Text>();
		SecondsObj = GameObject.Find ("Seconds");
		TS = SecondsObj.GetComponent<Text>();
		incrementedTime= 0;
		TM.color = Color.white;
		firstTime = true;
		
		feul = GameObject.Find("FuelBackground");
		reset ();
		startTime = 0;
		start = Time.timeSinceLevelLoad;
		isStarted = true;
		isPaused = false;
	}
	
	void Update()
	{
		// Any class can give extra time through this static field; it is used and set back to 0 on
		// the next frame.
		if (incrementedTime > 0) {
			Increment (incrementedTime);
			incrementedTime = 0;
		}

		// Toggle also recomputes seconds, and the display below reads that value; nothing else in
		// Update refreshes it.
		if (Toggle () && !GameController.isGameover) {
			PlayerPrefs.SetInt ("time", (int)seconds);

			GameObject.Find ("_GameManager").GetComponent<GameController> ().GameOverMessage (4);	
		}
	
	
		if (!isPaused && !GameController.isGameover) {
				
			// Remaining time is the level limit minus the elapsed whole seconds, taken from index
			// loadedLevel - 1. For example, a limit of 90 with 75.6 seconds gone gives 90 - 75 =
			// 15, shown as 0 minutes and 15 seconds.
			int showTime = GameController.timePerLevel [Application.loadedLevel - 1] - (int)seconds;
			TM.text = (showTime / 60).ToString ();
			TS.text = (showTime % 60).ToString ();
			  
    		PlayerPrefs.SetInt("time", (int)seconds);
		}
	}
	
	public void pause()
	{
		start_paused_seconds = Time.timeSinceLevelLoad ;
		isPaused = true;
	}
	
	public void resume()
	{
		isPaused = false;
		Debug.Log ("Resume Called");
		// Each pause and resume pair adds its span, so repeated pauses add up.
		paused_seconds += Time.timeSinceLevelLoad - start_paused_seconds;
	}
	
	public void SetTimeDuration(float t)
	{
		timeDelay = t;
	}
	
	public void Increment(float t)
	{
		// Moving start later shrinks the elapsed time by t. If start passes the current time the
		// elapsed time would go negative, so reset restarts it from 0: with start 5 at time 15,
		// Increment(20) gives 25, which is more than 15, so elapsed becomes 0.
		start += t;
		
		
		
		if(start > Time.timeSinceLevelLoad)
		{
			reset();
		}
	}
	
	public void Decrement(float t)
	{
		start -= t;
	}
	
	public int GetElapsedTime()
	{
		if(!isPaused)
		{
			seconds = Time.timeSinceLevelLoad - start - paused_seconds;
			return (int)seconds;
		}
		else
		{
			return (int)seconds;
		}
	}
	
	public float GetElapsedSeconds()
	{
		if(!isPaused)
		{
			seconds = Time.timeSinceLevelLoad - start - paused_seconds;
			return (float)seconds;
		}
		else
		{
			return (float)seconds;
		}
	}
	
	public bool Toggle()
	{
		
		if(!isPaused)
		{
			
			
			seconds = Time.timeSinceLevelLoad - start - paused_seconds;
			// startTime keeps the elapsed value of the last report, so with a timeDelay of 60
			// reports come at 60 s, then at 120 s. With a timeDelay of 0, every unpaused frame
			// reports.
			if(seconds-startTime>=timeDelay)
			{
				startTime = seconds;
				
				return true ;
				
			}
			
			return false;
		}
		else
		{
			return false;
		}
		
	}
}
