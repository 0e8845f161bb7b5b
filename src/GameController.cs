/*
 * Runs one level session. It preloads interstitial ads, creates the level timer and animates the
 * level name. GameOverMessage ends play with code 1 for time up, 2 for reaching the destination, 3
 * for a crash and 4 for the rewarded menu. The button handlers close the pause, mission and result
 * dialogues and restore timeScale, which carries over scene loads. Other scripts read the static
 * isGameover and isPaused.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    /// <summary>
    /// Statics outlive scene loads. Start resets isGameover but not isPaused; only OnResumeClick
    /// and OkBtnClick clear isPaused.
    /// </summary>
    public static bool isGameover = false, isPaused = false;
    /// <summary>
    /// This is indexed by build index minus 1, so its 11 entries cover build indexes 1 to 11; for
    /// example, index 3 reads timePerLevel[2], which is 360.
    /// </summary>
    public static int[] timePerLevel;
	
    public GameObject Pausebutton, PauseDialoge, Gamedialoge,Nextbutton;
	public Sprite TimeUp,crashed;
    public Rotation[] rotate_script;
    Timer t;
    bool showads = false;
    GameObject Siren;
    bool sirenPlayed;
	public GameObject MissionDialoug;
	public Sprite[] Missions;
	public GameObject[] BtnCarControls;
	public GameObject[] UiItems;
	public GameObject[] ControlsUi;
    SpriteRenderer Sp;
    int levelNum;
    bool isfocus;
    public Text MoneyScore,TimeScore;
    public AudioClip TouchSound, Fail, Win, GamePlaySound;
    private Vector3 StartCameraposition;
    RaycastHit hit;
    
    public GameObject rewarded_menu;


    public static int extra_time;
    public static bool FromReturn = false;
    /// <summary>
    /// The three interstitials load here so they are ready when GameOverMessage or the pause
    /// buttons show them.
    /// </summary>
    void Awake()
    {
        MoPubAds.loadAd(MoPubAds._interstitialOnGameOverId);
        MoPubAds.loadAd(MoPubAds._interstitialOnPauseRestart);
        MoPubAds.loadAd(MoPubAds._interstitialOnPauseReturn);
        MoPubAds.hideBanner();
    }

	void Start ()
	{
        GamePlaySound = (AudioClip)Resources.Load("Sounds/GP", typeof(AudioClip));

        RenderSettings.fogDensity = 0;
        StartCameraposition = transform.position;
        isGameover = false;
        timePerLevel = new int[] { 360, 360, 360, 360, 360, 360, 360, 360, 360, 360, 360 };
        CreateTimer();
        MoneyScore.fontSize = 18;
        TimeScore.fontSize = 18;
        MoveTheLevelNumber();
	}

    void MoveTheLevelNumber()
    {
        Sp = GameObject.Find("Names").GetComponent<SpriteRenderer>();
       
        Sprite mySprite = (Sprite)Resources.Load("Names/l" + (Application.loadedLevel - 1), typeof(Sprite));
        Sp.sprite = mySprite;

        // The tween moves the name sprite to x 7.06 over 2.5 seconds, then calls MoveBack on this
        // object, which sends the sprite on to x 20.9.
        iTween.MoveTo(Sp.gameObject, iTween.Hash("x", 7.06f, "time", 2.5f, "easetype", iTween.EaseType.easeInOutElastic, "oncomplete", "MoveBack", "oncompletetarget", transform.gameObject));
    }
    void MoveBack()
    {
        iTween.MoveTo(Sp.gameObject, iTween.Hash("x", 20.9f, "time", 2.5f, "easetype", iTween.EaseType.easeInOutElastic));
    }


	void Update () {

        // Keeps the pause button off while either dialogue is open, even if something else turned
        // it back on.
        if (PauseDialoge.activeSelf || Gamedialoge.activeSelf)
        {
            Pausebutton.SetActive(false);
        }
	}
    
    void CreateTimer()
    {
        GameObject timerObj = new GameObject("TimerGame");
        t = timerObj.AddComponent<Timer>();
        t.SetTimeDuration(timePerLevel[Application.loadedLevel - 1]);
        t.Start();
        // This is sent after the timer exists and has started; Find returns null if the scene has
        // no object named RewardedVideo.
        GameObject.Find("RewardedVideo").SendMessage("initializeTimer");
    }

    void RateUS()
    {
        // The counter rises by one per call until it reaches 2 and then stays there (0, 1, 2, 2),
        // while ad_flag is set to 2 on every call.
        if (PlayerPrefs.GetInt("rateus") < 2)
        {
            PlayerPrefs.SetInt("rateus", PlayerPrefs.GetInt("rateus") + 1);
            }
        PlayerPrefs.SetInt("ad_flag", 2);
    }

    public void HideSteering()
    {
        foreach (Rotation script in rotate_script)
        {
        }

    }
    void ShowSteering()
    {
        foreach (Rotation script in rotate_script)
        {
        }

    }


    /// <summary>
    /// Every code first hides the play UI, sets isGameover, stops the music and freezes time; a
    /// code other than 1 to 4 stops there without showing any dialogue.
    /// </summary>
    public void GameOverMessage(int val)
    {
        HideBasicUI();
        isGameover = true;


        GetComponent<AudioSource>().Stop();
        gameObject.GetComponent<AudioSource>().Stop();
        Time.timeScale = 0;


        if (val == 1)//game over timer
        {
            Debug.Log("in invoke");
            TimesUp();
            GetComponent<AudioSource>().PlayOneShot(Fail);

            MoPubAds.showAd(MoPubAds._interstitialOnGameOverId);
        }

        if (val == 2)//car reached destination
        {
            GameObject.Find("_VehicleManager").SendMessage("RaceEnded");
            GameObject.Find("_VehicleManager").SendMessage("BrakeEnded");
            // Each win raises the saved rank by one before PoliceRank shows it.
            PlayerPrefs.SetInt("CurrentRank", PlayerPrefs.GetInt("CurrentRank") + 1);
            GetComponent<PoliceRank>().showRank();
            GameComplete();
            GetComponent<AudioSource>().PlayOneShot(Win);
            MoPubAds.showAd(MoPubAds._interstitialOnGameOverId);
        }

       
        if (val == 3)//crashed
        {
            gameCrashed();
            GetComponent<AudioSource>().PlayOneShot(Fail);
            MoPubAds.showAd(MoPubAds._interstitialOnGameOverId);
        }

        if (val == 4)
        {
            rewarded_menu.SetActive(true);

            gameObject.GetComponent<PoliceRank>().showRank(false);
        }
    }

    void TimesUp()
    {
        Debug.Log("before dialogue");
        Gamedialoge.SetActive(true);
        Gamedialoge.GetComponent<Image>().sprite = TimeUp;
        // Time up offers no Next button. The time text that showTimeScore writes is then
        // overwritten with 0, and the stored score is shown unchanged.
        Nextbutton.SetActive(false);
        showTimeScore();
        TimeScore.text ="0";
        MoneyScore.text = PlayerPrefs.GetInt("Score").ToString();

    }
    void GameComplete()
    {
        Debug.Log("LEVELS = " + PlayerPrefs.GetInt("levels") + " = currentLevel = " + PlayerPrefs.GetInt("CurrentLevel"));
        // Unlocks one more level only when the player is on the furthest unlocked level: with
        // levels 3 and CurrentLevel 3, levels becomes 4; with CurrentLevel 2, it stays 3.
        if (PlayerPrefs.GetInt("levels") <= PlayerPrefs.GetInt("CurrentLevel"))
        {
            PlayerPrefs.SetInt("levels", PlayerPrefs.GetInt("levels") + 1);
        }
        Gamedialoge.SetActive(true);
        Debug.Log("after dialogue");
        t.pause();

        if (PlayerPrefs.GetInt("CurrentLevel") < 10)
        {
            Nextbutton.SetActive(true);
        }
        else
        {
            Nextbutton.SetActive(false);
        }

        if (PlayerPrefs.GetInt("CurrentLevel") == 10)
        {
            Nextbutton.SetActive(false);
        }
    showTimeScore();

       // ScoreCalculate saves the new total as it returns it, so a second call would add another
       // 1000.
       MoneyScore.text = ScoreCalculate().ToString();


    }

    void gameCrashed()
    {
        t.pause();
        Gamedialoge.SetActive(true);
        Gamedialoge.GetComponent<Image>().sprite = crashed;
        Nextbutton.SetActive(false);
        showTimeScore();
        MoneyScore.text = PlayerPrefs.GetInt("Score").ToString();

    }

    int ScoreCalculate()
    {
        // Both branches store the old total plus 1000, because an unset score reads as 0; for
        // example, 2000 becomes 3000.
        int Score = 0;
        if (PlayerPrefs.GetInt("Score") == 0)
        {
            Score = 1000;
        }
        else
        {
            Score = 1000 + PlayerPrefs.GetInt("Score");
        }
        PlayerPrefs.SetInt("Score", Score);
        return Score;
    }
    void showTimeScore()
    {
        TimeScore.gameObject.SetActive(true);
        MoneyScore.gameObject.SetActive(true);
        TimeScore.text = PlayerPrefs.GetInt("time").ToString() + " Sec";
        
    }

    public void HideCarControls()
	{
		foreach(GameObject controlsItem in BtnCarControls)
		{
            controlsItem.SetActive(false);
		}
	}
    public void ShowCarControls()
    {
        foreach (GameObject controlsItem in BtnCarControls)
        {
            controlsItem.SetActive(true);
        }
    }
	private void HideUiItems()
	{
		// Only the first two entries are toggled, so UiItems needs at least two elements, and any
		// further entries are left alone.
		for(int i =0; i< 2; i++)
		{
			UiItems[i].SetActive(false);
		}
	}
	private void ShowUiItems()
	{
		for(int i =0; i< 2; i++)
		{
			UiItems[i].SetActive(true);
		}
    }
    public void ShowDialoge(int missionNumber)
    {
        isPaused = true;
		MissionDialoug.SetActive (true);
		Time.timeScale = 0;
		HideBasicUI ();
		Pausebutton.SetActive (false);

		// 1 to 5 pick Missions[0] to Missions[4]; any other number keeps the current sprite but
		// still pauses the game and hides the UI.
		switch (missionNumber)
		{
		case 1:
			MissionDialoug.GetComponent<Image> ().sprite = Missions [0];
			
			break;
		case 2:
			MissionDialoug.GetComponent<Image> ().sprite = Missions [1];
			
			break;
		case 3:
			MissionDialoug.GetComponent<Image> ().sprite = Missions [2];

			break;
		case 4:
			MissionDialoug.GetComponent<Image> ().sprite = Missions [3];
			
			break;
		case 5:
			MissionDialoug.GetComponent<Image> ().sprite = Missions [4];
			
			break;
		}
	}
	public void HideBasicUI()
	{
		HideCarControls ();
		HideSteering ();
		HideUiItems ();

	}
	public void ShowBasicUI()
	{
        ShowCarControls();
		ShowSteering ();
		ShowUiItems();
	}
    
    
    public void OnRestartClick()
    {
        GetComponent<AudioSource>().PlayOneShot(TouchSound);
        // timeScale survives LoadLevel, so without this reset the reloaded level would start
        // frozen.
        Time.timeScale = 1;

        Application.LoadLevel(Application.loadedLevel);
    }
    public void OnResumeClick()
    {
        ShowBasicUI();
        GetComponent<AudioSource>().PlayOneShot(TouchSound);
        Pausebutton.SetActive(true);
        PauseDialoge.SetActive(false);
        Time.timeScale = 1;
        isPaused = false;
    }
    public void OnMenuClick()
    {
        FromReturn = true;
        GetComponent<AudioSource>().PlayOneShot(TouchSound);
        RateUS();
        Time.timeScale = 1;
        Application.LoadLevel(0);

    }

    public void OnNextClick()
    {
        Debug.Log("ON Next Click");
        GetComponent<AudioSource>().PlayOneShot(TouchSound);
        // The same build index is reloaded; the level advances only through the saved
        // CurrentLevel, which DialogueManager reads at start.
        PlayerPrefs.SetInt("CurrentLevel", PlayerPrefs.GetInt("CurrentLevel") + 1);
        // Reset for the same reason as on restart.
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
    }
	/// <summary>
	/// Closes the mission dialog opened by ShowDialoge, restores the UI it hid and resumes time.
	/// </summary>
	public void OkBtnClick(){
        ShowBasicUI();
        isPaused = false;
		Pausebutton.SetActive (true);
        GetComponent<AudioSource>().PlayOneShot(TouchSound);
        Time.timeScale = 1;
        MissionDialoug.SetActive(false);

	}

	/// <summary>
	/// OnResumeClick undoes this: it shows the UI again, hides the dialogue and restores time.
	/// </summary>
	public void PauseBtnClick(){
		HideBasicUI ();
        gameObject.GetComponent<PoliceRank>().showRank(false);
		
        GetComponent<AudioSource>().PlayOneShot(TouchSound);
		PauseDialoge.SetActive (true);
		Time.timeScale =0;
        isPaused = true;
	}


    public void ShowAdMenuPause()
    {
        // This only shows the ad and sets FromReturn; it does not load a scene.
        MoPubAds.showAd(MoPubAds._interstitialOnPauseReturn);
        FromReturn = true;
    }
    public void ShowAdRestartPause()
    {
        Debug.Log("Pause Restart adddd");
        MoPubAds.showAd(MoPubAds._interstitialOnPauseRestart);
    }

}
