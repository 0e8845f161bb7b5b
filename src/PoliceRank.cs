/*
 * Shows a rank screen whose two images come from sprite arrays indexed by the rank saved under the
 * 'CurrentRank' preference. On the first start, tracked by the 'RankOnce' preference, showRank
 * fills the images, opens the screen with the congratulations image and freezes time. OnRankBtn
 * opens the screen without that image and sends messages to hide the controls. OkBtn unfreezes
 * time and sends the matching show messages. showRank(bool) only opens or closes the screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class PoliceRank : MonoBehaviour
{
	public GameObject rankScreen;
	public GameObject congratulationsImg;
	public Sprite[] rankImgs;
	public Sprite[] rankText;
	public GameObject rankImg;
	public GameObject rankTxt;

	private int currentRank;

	void Start ()
	{	
		// Neither returned value is used; the later GetInt calls have no default and return 0 for
		// a missing key.
		PlayerPrefs.GetInt ("CurrentRank", 1);
		PlayerPrefs.GetInt ("RankOnce", 0);
		// RankOnce reads 0 only until it is first saved, so the rank screen opens by itself once
		// per set of saved preferences.
		if (PlayerPrefs.GetInt ("RankOnce") == 0) {
			showRank ();
			PlayerPrefs.SetInt ("RankOnce", 1);
		}
	}

	void Update ()
	{
	}

	public void OnRankBtn ()
	{
		// A timeScale of 0 stops scaled time and physics while the screen is open; OkBtn sets it
		// back to 1.
		Time.timeScale = 0;
		// SendMessage calls the named method on every component of this GameObject, so
		// HideCarControls and HideBasicUI must be defined on a component of this same object.
		gameObject.SendMessage ("HideCarControls");
		gameObject.SendMessage ("HideBasicUI");
		congratulationsImg.SetActive (false);
		rankScreen.SetActive (true);	
	}

	public void OkBtn ()
	{
		Time.timeScale = 1;
		gameObject.SendMessage ("ShowCarControls");
		gameObject.SendMessage ("ShowBasicUI");
		rankScreen.SetActive (false);
	}

	public void showRank ()
	{
		// Rank n maps to index n - 1 in both arrays, so rank 3 shows rankImgs[2] and rankText[2].
		// A missing rank reads 0, and any value outside 1 to 10 matches no case, so the sprites
		// stay unchanged while the screen still opens.
		currentRank = PlayerPrefs.GetInt ("CurrentRank");
		switch (currentRank) {
		case 1:
			rankImg.GetComponent<Image> ().sprite = rankImgs [0];
			rankTxt.GetComponent<Image> ().sprite = rankText [0];
			break;
		case 2:
			rankImg.GetComponent<Image> ().sprite = rankImgs [1];
			rankTxt.GetComponent<Image> ().sprite = rankText [1];
			break;
		case 3:
			rankImg.GetComponent<Image> ().sprite = rankImgs [2];
			rankTxt.GetComponent<Image> ().sprite = rankText [2];
			break;
		case 4:
			rankImg.GetComponent<Image> ().sprite = rankImgs [3];
			rankTxt.GetComponent<Image> ().sprite = rankText [3];
			break;
		case 5:
			rankImg.GetComponent<Image> ().sprite = rankImgs [4];
			rankTxt.GetComponent<Image> ().sprite = rankText [4];
			break;
		case 6:
			rankImg.GetComponent<Image> ().sprite = rankImgs [5];
			rankTxt.GetComponent<Image> ().sprite = rankText [5];
			break;
		case 7:
			rankImg.GetComponent<Image> ().sprite = rankImgs [6];
			rankTxt.GetComponent<Image> ().sprite = rankText [6];
			break;
		case 8:
			rankImg.GetComponent<Image> ().sprite = rankImgs [7];
			rankTxt.GetComponent<Image> ().sprite = rankText [7];
			break;
		case 9:
			rankImg.GetComponent<Image> ().sprite = rankImgs [8];
			rankTxt.GetComponent<Image> ().sprite = rankText [8];
			break;
		case 10:
			rankImg.GetComponent<Image> ().sprite = rankImgs [9];
			rankTxt.GetComponent<Image> ().sprite = rankText [9];
			break;		
		}
		rankScreen.SetActive (true);
		Time.timeScale = 0;
		congratulationsImg.SetActive (true);
	}
	public void showRank (bool val)
	{
		Debug.Log ("VAL = " + val);
		if (val) {
			rankScreen.SetActive (true);
		} else {
			rankScreen.SetActive (false);
		}
	}
}
