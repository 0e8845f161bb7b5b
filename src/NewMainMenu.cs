/*
 * Main menu that can show the rate-us dialog at start. While the dialog is open, the play,
 * feedback and more-apps buttons are disabled until LikeUS or Dissmiss closes it. PlayButton loads
 * level 1 and MoreApps opens a link.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class NewMainMenu : MonoBehaviour {
	public GameObject rateUsDialoge;
	public GameObject Play;
	public GameObject Feedback;
	public GameObject moreApps;

	// Use this for initialization
	void Start () {

		ShowDailoge ();

		if (Application.platform == RuntimePlatform.Android) {
		}
		
	}
	
	
	void OnApplicationQuit()
	{
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if(Application.platform == RuntimePlatform.Android)
			{
			}

		}
	}

	public void PlayButton()
	{
		Application.LoadLevel (1);
	}

	void ShowDailoge()
	{
		// Only a stored rateus of 2 opens the dialog, and it is reset to 0 once shown.
		if(PlayerPrefs.GetInt("rateus")>1 && PlayerPrefs.GetInt("rateus")<3)
		{
			rateUsDialoge.SetActive(true);
			Active(false);
			PlayerPrefs.SetInt("rateus",0);
		}
		else if(PlayerPrefs.GetInt("rateus")==2)
		{
			PlayerPrefs.SetInt("rateus",0);
		}
	}
	public void FeedBack()
	{
		AndroidJavaClass emailClass = new AndroidJavaClass ("com.oas.emailcompose.EmailActivity");
		AndroidJavaObject emailClassObject = emailClass.CallStatic<AndroidJavaObject> ("instance");
	}

	public void LikeUS()
	{
		// Storing 3 stops ShowDailoge from opening the dialog on later starts. Dissmiss leaves the
		// 0 that was already stored.
		PlayerPrefs.SetInt("rateus",3);
		rateUsDialoge.SetActive(false);
		Active(true);
	}
	public void Dissmiss()
	{
		rateUsDialoge.SetActive(false);
		Active(true);
	}

	public void MoreApps()
	{
		AGameUtils.moreAppsLink ();
	}

	void Active(bool t)
	{
		// Play, Feedback and moreApps each need a Button component, because each GetComponent
		// result is used directly.
		Play.GetComponent<Button> ().interactable = t;
		Feedback.GetComponent<Button> ().interactable = t;
		moreApps.GetComponent<Button> ().interactable = t;
	}
}
