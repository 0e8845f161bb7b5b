/*
 * Runs the main menu. Awake preloads the interstitial ads and shows a banner. Start restores the
 * saved sound choice, may open the rate-us dialog, shows the start interstitial unless
 * GameController.FromReturn is set, and on Android creates a native exit dialog. Update shows that
 * dialog on Escape and swaps red and blue on every frame. Each button plays a click, then loads
 * the level, opens a link, or changes the sound or rating state kept in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class MainMenuScene : MonoBehaviour {

	public AudioClip Click;
	private AndroidJavaClass exitClass ;
	private AndroidJavaObject exitClassObject;
	public GameObject rateUsDialoge;

	AudioSource myAud;
	public GameObject red;
	public GameObject blue;
	public int value;

	public GameObject soundbtn;
	public Sprite soundOnSp,soundOffSp;
	bool isDisable;
	bool isSoundOn;
	AudioSource audioSource;

	void Awake()
	{
		MoPubAds.loadAd (MoPubAds._interstitialOnStartId);
		MoPubAds.loadAd (MoPubAds._interstitialOnSelectionId);
		MoPubAds.loadAd (MoPubAds._interstitialOnPauseRestart);
		MoPubAds.loadAd (MoPubAds._interstitialOnPauseReturn);
		MoPubAds.loadAd (MoPubAds._interstitialOnGameOverId);
		MoPubAds.loadAd (MoPubAds._interstitialOnExit);
		MoPubAds.initBanner (MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);
		MoPubAds.showBanner ();
		value = 0;
	}
	// Use this for initialization
	void Start () {

		Time.timeScale = 1;
		AGameUtils.initAnalytics ();
		ShowDailoge ();
		// audioSource has to be set before soundOn or soundOff runs, because both write its
		// volume.
		audioSource = GetComponent<AudioSource> ();

		// Sound starts on until the player has stored a choice.
		if (PlayerPrefs.GetInt ("Sound", -1) == -1) {
			PlayerPrefs.SetInt ("Sound", 1);
		}

		if (PlayerPrefs.GetInt ("Sound") == 1) {
			soundOn ();
			isSoundOn = true;

		} else {
			soundOff ();
			isSoundOn = false;
		}

		if (!GameController.FromReturn) {
			MoPubAds.showAd (MoPubAds._interstitialOnStartId);
		}

		isDisable = false;

		if (Application.platform == RuntimePlatform.Android) {
			
			exitClass = new AndroidJavaClass ("com.unity.exitdialog.MainActivity");
			// On other platforms exitClassObject stays null, which is why Update checks it before
			// calling.
			exitClassObject = exitClass.CallStatic<AndroidJavaObject> ("instance");
			exitClassObject.Call ("CreateExitDialog");
		}
	}

	void ShowDailoge()
	{
		// Only a stored value of exactly 2 opens the dialog, and the counter is then reset to 0. A
		// missing key reads as 0 and shows nothing.
		if(PlayerPrefs.GetInt("rateus")>1 && PlayerPrefs.GetInt("rateus")<3)
		{
			rateUsDialoge.SetActive(true);
			PlayerPrefs.SetInt("rateus",0);
			isDisable = true;
		}
		else if(PlayerPrefs.GetInt("rateus")==2)
		{
			PlayerPrefs.SetInt("rateus",0);
		}
	}

	void OnApplicationQuit()
	{
	}

	void Update()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			MoPubAds.showAd (MoPubAds._interstitialOnExit);
			if (exitClassObject != null) {
				exitClassObject.Call ("ShowExitDialog");
			}
		}

		// value changes parity on every frame, so red and blue swap each frame rather than on a
		// timer.
		if (value % 2 == 0) {
			red.SetActive (true);
			blue.SetActive (false);
			value = value + 1;
		} else {
			red.SetActive (false);
			blue.SetActive (true);
			value = value + 1;
		}
	
	}
	public void PlayBtnClick()
	{
		GetComponent<AudioSource> ().PlayOneShot (Click);
		Application.LoadLevel (1);
	}

	public void FeedBackClick()
	{
		GetComponent<AudioSource> ().PlayOneShot (Click);
		AGameUtils.SendFeedbackMail ();

	}

	public void MoreAppsClick()
	{
		GetComponent<AudioSource> ().PlayOneShot (Click);
		AGameUtils.moreAppsLink ();
	}

	public void YesRateClick()
	{
		AGameUtils.rateUsLink ();
		rateUsDialoge.SetActive(false);
		GetComponent<AudioSource> ().PlayOneShot (Click);
		// Storing 3 fails the test in ShowDailoge, which opens the dialog only for 2.
		PlayerPrefs.SetInt("rateus",3);
		isDisable = false;
	}

	public void NoRateClick()
	{
		rateUsDialoge.SetActive(false);
		GetComponent<AudioSource> ().PlayOneShot (Click);
		// The counter stays at the 0 that ShowDailoge stored when it opened the dialog.
		isDisable = false;
	}

	/// <summary>
	/// Flips between the two states. soundOn and soundOff also save the choice, so Start restores
	/// it on the next visit.
	/// </summary>
	public void SoundBtnClick()
	{
		if (isSoundOn) {
			isSoundOn = false;
			soundOff ();

		} else {
			isSoundOn = true;
			soundOn ();
		}
	}

	void soundOn(){
		soundbtn.GetComponent<Image> ().sprite = soundOnSp;
		PlayerPrefs.SetInt ("Sound", 1);
		audioSource.volume = 1;
	}

	void soundOff(){
		soundbtn.GetComponent<Image> ().sprite = soundOffSp;
		PlayerPrefs.SetInt ("Sound", 0);
		audioSource.volume = 0;
	}
}
