/*
 * Exercises the menu, vehicle selection and upgrade screens through the test engine. Each test
 * sets PlayerPrefs, builds or wires components in the scene, steps frames, and then asserts on UI
 * state, stored prefs, the loaded level and the engine log. The order of steps matters. Prefs are
 * set before the component is created or enabled. A frame is run before reading any state the test
 * expects after the first update.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void MainMenuPreloadsAdsPromptsAtTwoTogglesSoundBlinksAndPlays ()
	{
		// A stored rateus of 2 is the value at which the rate prompt is expected to open on the
		// first frame.
		PlayerPrefs.SetInt ("rateus", 2);
		var m = new Menu ();
		// Ad loads are counted by log prefix, so six calls must appear whatever ad units they
		// name.
		Assert.Equal (6, Engine.log.Count (l => l.StartsWith ("MoPub loadAd")));
		Assert.Contains ("MoPub showBanner", Engine.log);
		Engine.Frame ();
		Assert.True (m.menu.rateUsDialoge.activeSelf);
		// Opening the prompt is expected to reset the counter to 0. Answering yes later sets it to
		// 3.
		Assert.Equal (0, PlayerPrefs.GetInt ("rateus"));
		var sound = m.menu.soundbtn.GetComponent<Image> ();
		Assert.Equal ((m.menu.soundOnSp, 1, 1f), (sound.sprite, PlayerPrefs.GetInt ("Sound"), m.audio.volume));
		// Red and blue are expected to swap on each frame, which gives the blink.
		Assert.Equal ((true, false), (m.menu.red.activeSelf, m.menu.blue.activeSelf));
		Engine.Frame ();
		Assert.Equal ((false, true), (m.menu.red.activeSelf, m.menu.blue.activeSelf));
		m.menu.SoundBtnClick ();
		Assert.Equal ((m.menu.soundOffSp, 0, 0f), (sound.sprite, PlayerPrefs.GetInt ("Sound"), m.audio.volume));
		m.menu.SoundBtnClick ();
		Assert.Equal (1f, m.audio.volume);
		// Escape is queued before the frame so the back press is read during it and triggers the
		// exit interstitial.
		Engine.keys.Add (KeyCode.Escape);
		Engine.Frame ();
		Assert.Contains ("MoPub showAd interstitial-exit", Engine.log);
		m.menu.YesRateClick ();
		Assert.Equal ((3, false), (PlayerPrefs.GetInt ("rateus"), m.menu.rateUsDialoge.activeSelf));
		m.menu.FeedBackClick ();
		m.menu.MoreAppsClick ();
		// Only the last two log entries are compared, so earlier ad calls don't affect this check.
		Assert.Equal (new[] { "AGameUtils SendFeedbackMail", "AGameUtils moreAppsLink" }, Engine.log.Skip (Engine.log.Count - 2));
		m.menu.PlayBtnClick ();
		Assert.Equal (1, Application.loadedLevel);

		Engine.Reset ();
		// The second Menu is built with rateus 1, not 2, to check that the prompt stays closed and
		// the counter is left as it was.
		PlayerPrefs.SetInt ("rateus", 1);
		m = new Menu ();
		Engine.Frame ();
		Assert.False (m.menu.rateUsDialoge.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("rateus"));
	}

	[Fact]
	public void MenuButtonsSwapSpritesWhilePressed ()
	{
		var e = Scene.Add<MenuButtonEvents> ();
		e.playBtn = Scene.Add<Image> ().gameObject;
		(e.playSprite, e.playSprite2) = (new Sprite (), new Sprite ());
		// Stay swaps in the pressed sprite and Exit restores the normal one. Assert.Same checks
		// the exact Sprite instances.
		e.PlayClickStay ();
		Assert.Same (e.playSprite2, e.playBtn.GetComponent<Image> ().sprite);
		e.PlayClickExit ();
		Assert.Same (e.playSprite, e.playBtn.GetComponent<Image> ().sprite);
	}

	[Fact]
	public void NewMainMenuDisablesTheButtonsWhileThePromptIsOpen ()
	{
		PlayerPrefs.SetInt ("rateus", 2);
		var m = Scene.Add<NewMainMenu> ();
		m.rateUsDialoge = Scene.Obj ("RateUs", false);
		// The three buttons are expected to be non-interactable while the prompt is open and
		// interactable again after LikeUS.
		var buttons = new[] { Scene.Add<Button> ("Play"), Scene.Add<Button> ("Feedback"), Scene.Add<Button> ("More") };
		(m.Play, m.Feedback, m.moreApps) = (buttons [0].gameObject, buttons [1].gameObject, buttons [2].gameObject);
		Engine.Frame ();
		Assert.True (m.rateUsDialoge.activeSelf);
		Assert.All (buttons, b => Assert.False (b.interactable));
		m.LikeUS ();
		Assert.Equal (3, PlayerPrefs.GetInt ("rateus"));
		Assert.All (buttons, b => Assert.True (b.interactable));
		m.FeedBack ();
		m.MoreApps ();
		Assert.Contains ("AGameUtils moreAppsLink", Engine.log);
		m.PlayButton ();
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void VehicleSelectionStepsBetweenVehiclesAndStoresTheChoice ()
	{
		Application.LoadLevel (2);
		var s = Scene.Add<VehicleSelectionScript> ();
		s.gameObject.AddComponent<AudioSource> ();
		(s.TotalVehicles, s.Vehicles, s.Specifications) = (3, Scene.Objs (3), Scene.Objs (3));
		(s.LeftArrow, s.RightArrow) = (Scene.Obj ("Left"), Scene.Obj ("Right"));
		Engine.Frame ();
		Assert.Equal ((false, true), (s.LeftArrow.activeSelf, s.RightArrow.activeSelf));
		s.RightArrowClick ();
		s.RightArrowClick ();
		Engine.Frame ();
		Assert.Equal ((true, false), (s.LeftArrow.activeSelf, s.RightArrow.activeSelf));
		Assert.Equal (new[] { false, false, true }, s.Vehicles.Select (v => v.activeSelf));
		// One left click from index 2 gives index 1. That is the Vehicle value stored by select.
		s.LeftArrowClick ();
		Assert.Equal (new[] { false, true, false }, s.Specifications.Select (v => v.activeSelf));
		s.SelectBtnClick ();
		// Select loads level 3, and Back returns to level 2, where the test began.
		Assert.Equal ((1, 3), (PlayerPrefs.GetInt ("Vehicle"), Application.loadedLevel));
		s.BackBtnClick ();
		Assert.Equal (2, Application.loadedLevel);
	}

	/// <summary>
	/// Each row maps a score to the offer index expected visible: 0 tyre, 1 paint, 2 vehicle, and
	/// -1 for no dialog at all. So 3500 shows paint and 8000 shows the vehicle.
	/// </summary>
	[Theory]
	[InlineData (1000, -1)]
	[InlineData (3500, 1)]
	[InlineData (5000, 0)]
	[InlineData (8000, 2)]
	public void UpgradeOfferFollowsTheScoreBand (int score, int shown)
	{
		PlayerPrefs.SetInt ("Score", score);
		// The item is added inactive and wired before SetActive(true), since the offer is expected
		// to be chosen when it becomes active.
		var u = Scene.Add<UpgradeItem> (active: false);
		var offers = Scene.Objs (3, false);
		(u.UpgradeDialoug, u.TyreBtn, u.PaintBtn, u.VehicleBtn) = (Scene.Obj ("Dialog", false), offers [0], offers [1], offers [2]);
		u.gameObject.SetActive (true);
		Assert.Equal (shown >= 0, u.UpgradeDialoug.activeSelf);
		// Range(0,3) with i == shown builds the expected pattern. For example, shown 1 gives
		// false, true, false, and shown -1 gives all false.
		Assert.Equal (Enumerable.Range (0, 3).Select (i => i == shown), offers.Select (o => o.activeSelf));
		u.UpgradeStore ();
		Assert.Equal ("GarageScene", Application.loadedLevelName);
		u.SkipBtnClick ();
		Assert.False (u.UpgradeDialoug.activeSelf);
	}
}
