/*
 * Shows full-screen mission and alert images that freeze the game. Start reads the saved
 * CurrentLevel and shows the first mission image below level 5 and the second otherwise.
 * ShowDialoge and ShowAlert set Time.timeScale to 0, and AlertOkBtn restores it and hides the
 * alert.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class DialogueManager : MonoBehaviour {

    public GameObject missionDialogue;
    public GameObject alertDialogue;
    public Sprite[] dialogues;
    public Sprite[] alerts;
    int level_num;
    public AudioClip[] audio_clip;
    public AudioSource audiosource;
    // Use this for initialization

    void Start()
    {
        // An unsaved key reads as 0, so a fresh install takes the first branch.
        level_num = PlayerPrefs.GetInt("CurrentLevel");
        if (level_num < 5)
        {
            ShowDialoge(1);
            Debug.Log("duty mode");
        }
        else
        {
            ShowDialoge(2);
            Debug.Log("patrolling mode");
        }
    }

    // Update is called once per frame
    void Update () {
	
	}

    public void ShowDialoge(int missionNumber){
        missionDialogue.SetActive (true);
        Time.timeScale = 0;

        // 1 and 2 pick dialogues[0] and dialogues[1]; any other number still opens the panel and
        // pauses, but keeps the current sprite.
        switch (missionNumber)
		{
		case 1:
                missionDialogue.GetComponent<Image>().sprite = dialogues[0];
                break;
		case 2:
                missionDialogue.GetComponent<Image>().sprite = dialogues[1];
                break;

		}

	
	}

    public void ShowAlert(int missionNumber)
    {
        // The int overload of Range excludes its upper bound, so every clip index from 0 to
        // Length-1 can be picked.
        audiosource.PlayOneShot(audio_clip[UnityEngine.Random.Range(0, audio_clip.Length)]);
        alertDialogue.SetActive(true);
        Time.timeScale = 0;

        // 1 to 8 map to alerts[0] to alerts[7]; any other number keeps the current sprite.
        switch (missionNumber)
        {
            case 1:
                alertDialogue.GetComponent<Image>().sprite = alerts[0];
                break;
            case 2:
                alertDialogue.GetComponent<Image>().sprite = alerts[1];
                break;
            case 3:
                alertDialogue.GetComponent<Image>().sprite = alerts[2];
                break;
            case 4:
                alertDialogue.GetComponent<Image>().sprite = alerts[3];
                break;
            case 5:
                alertDialogue.GetComponent<Image>().sprite = alerts[4];
                break;
            case 6:
                alertDialogue.GetComponent<Image>().sprite = alerts[5];
                break;
            case 7:
                alertDialogue.GetComponent<Image>().sprite = alerts[6];
                break;
            case 8:
                alertDialogue.GetComponent<Image>().sprite = alerts[7];
                break;
        }


    }

    public void AlertOkBtn()
    {
        Time.timeScale = 1;
        alertDialogue.SetActive(false);
    }



}
