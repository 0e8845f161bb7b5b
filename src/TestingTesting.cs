/*
 * Offers a rewarded video so play can continue after a loss. Awake requests a video, and OnEnable
 * and OnDisable add and remove the load and reward handlers. btnEvents either shows the video or,
 * on cancel, ends with game-over message 3 after a collision or message 1 otherwise. When the
 * reward arrives, time resumes and the vehicle manager gets RaceEnded and BrakeEnded. After a
 * collision, play continues by clearing the game-over flag; otherwise a new MyTimer of 30 seconds
 * starts. The static is_Collision chooses the path and is cleared after each reward.
 */
using UnityEngine;
using DG.Tweening;

public class TestingTesting : MonoBehaviour {

	public bool is_rewarded_video;
	public Timer my_timer_class;
	public MyTimer my_timer_obj;
	public GameController game_controller;
	public static bool is_Collision;

	private void Awake()
	{
		MoPubAndroid.requestRewardedVideo ("YOUR_MOPUB_AD_UNIT_ID");
	}
	public void Fazool()
	{
		Debug.Log ("111111111111111");
		GameObject.Find ("_GameManager").GetComponent<GameController> ().GameOverMessage (4);
	}
	void OnEnable()
	{
		// Listen to rewarded video events
		MoPubManager.onRewardedVideoLoadedEvent += RewardedVideoLoad;
		// Each handler is added here and removed in OnDisable, so a component that is disabled and
		// enabled again still gets each event once.
		MoPubManager.onRewardedVideoReceivedRewardEvent += RewardedVideoCompleted;
	}

	void OnDisable()
	{
		// Remove all event handlers
		MoPubManager.onRewardedVideoLoadedEvent -= RewardedVideoLoad;
		MoPubManager.onRewardedVideoReceivedRewardEvent -= RewardedVideoCompleted;
	}
	
	public void RewardedVideoLoad(string adUnit)
	{
		
		is_rewarded_video = true;
	}

	public void RewardedVideoCompleted(MoPubManager.RewardedVideoData rwd)
	{
		Time.timeScale = 1;
		// GameObject.Find returns null when no _VehicleManager exists, and calling SendMessage on
		// that null then throws a NullReferenceException.
		GameObject.Find("_VehicleManager").SendMessage("RaceEnded");
		GameObject.Find("_VehicleManager").SendMessage("BrakeEnded");
		game_controller.Pausebutton.SetActive (true);
		if (is_Collision) {
			game_controller.rewarded_menu.SetActive (false);
			GameController.isGameover = false;
			game_controller.ShowCarControls ();
			is_Collision = false;
		} else {
			GameObject tg = GameObject.Find ("TimerGame");
			Destroy (tg);
			GameController.isGameover = false;
			GameObject myt = GameObject.Find ("MyTimer");
			// Destroy takes effect at the end of the frame, so the old and the new object named
			// MyTimer both exist until then.
			if (myt) {
				Destroy (myt);
			}
			myt = new GameObject ("MyTimer");
			my_timer_obj = myt.AddComponent<MyTimer> ();
			my_timer_obj.seconds = 0.0;
			my_timer_obj.start = 0.0;
			// extra_time sets both the shown time and the duration, 30 seconds.
			GameController.extra_time = 30;
			my_timer_obj.SetTimeDuration (GameController.extra_time);
			my_timer_obj.Start ();
			game_controller.rewarded_menu.SetActive (false);
			game_controller.ShowCarControls ();
		}
		is_Collision = false;
	}

	public void btnEvents(string name)
	{
		// Cancel also resumes time, so the game-over message appears with time running.
		if (name == "cancel") {
			Time.timeScale = 1;
			GameObject.Find("_VehicleManager").SendMessage("RaceEnded");
			GameObject.Find("_VehicleManager").SendMessage("BrakeEnded");
			if (is_Collision) {			
				GameObject.Find ("_GameManager").GetComponent<GameController> ().GameOverMessage (3);
				game_controller.rewarded_menu.SetActive (false);
			} else {
				GameObject.Find ("_GameManager").GetComponent<GameController> ().GameOverMessage (1);
		
				game_controller.rewarded_menu.SetActive (false);
			}
		}									
		if (name == "show") {
			MoPubAndroid.showRewardedVideo ("YOUR_MOPUB_AD_UNIT_ID");
		}
	}

	
	public void initializeTimer()
	{
		// If no TimerGame object exists, Find returns null and GetComponent throws.
		my_timer_class = GameObject.Find ("TimerGame").GetComponent<Timer> ();
	}

}
