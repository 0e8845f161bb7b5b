/*
 * Swaps the sprites of the play, feedback and more-apps buttons between a pressed image and a
 * normal one. Each Stay method sets the second sprite, and each Exit method puts the first one
 * back. No state is kept, so the methods can be called in any order.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class MenuButtonEvents : MonoBehaviour {

	public GameObject playBtn;
	public Sprite playSprite,playSprite2;
	public GameObject FeedbackBtn;
	public Sprite FeedbackSprite,FeedbackSprite2;
	public GameObject MoreappsBtn;
	public Sprite moreappSprite,moreappSprite2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void PlayClickStay(){

		playBtn.GetComponent <Image> ().sprite = playSprite2;
	
	}

	public void PlayClickExit()
	{
		playBtn.GetComponent <Image> ().sprite = playSprite;
	}

	public void MoreappClickStay()
	{
		MoreappsBtn.GetComponent <Image> ().sprite = moreappSprite2;
	}

	public void MoreappClickExit()
	{
		MoreappsBtn.GetComponent <Image> ().sprite = moreappSprite;
	}

	public void FeedbackClickStay()
	{
		FeedbackBtn.GetComponent <Image> ().sprite = FeedbackSprite2;
	}

	public void FeedbackClickExit()
	{
		FeedbackBtn.GetComponent <Image> ().sprite = FeedbackSprite;
	}

}
