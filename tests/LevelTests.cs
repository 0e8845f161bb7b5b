/*
 * Covers a level's life: the start banner and countdown, pause, mission dialogs, restart, next and
 * menu, the end-of-level messages with their score, rank and sounds, the one-time rank screen, and
 * mission alerts. Each test builds a Level and calls GameController, rank or dialog methods
 * directly. It then checks time scale, shown objects, played sounds, the log and PlayerPrefs,
 * which keep their values through a test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : EngineTest
{
	[Fact]
	public void LevelStartSlidesTheNameAndCountsTheClockDownToTheRewardedMenu ()
	{
		var level = new Level (3).Play ();
		var names = GameObject.Find ("Names");
		// The stub Resources names each asset by its load path, so the sprite's name shows that
		// level 3 loaded the l2 banner.
		Assert.Equal ("Names/l2", names.GetComponent<SpriteRenderer> ().sprite.name);
		var timer = GameObject.Find ("TimerGame").GetComponent<Timer> ();
		Assert.Equal (360, timer.timeDelay);
		Run (2.6f);
		Assert.Equal (7.06f, names.transform.position.x, 2);
		timer.Decrement (5);
		Run (2.6f);
		Assert.Equal (20.9f, names.transform.position.x, 2);
		// 65.2 s have run and Decrement took 5 more, so 289.8 of 360 remain, shown as 4 and 50.
		Run (60);
		Assert.Equal (("4", "50"), (level.minutes.text, level.seconds.text));
		Assert.False (level.gc.rewarded_menu.activeSelf);
		// 295 more seconds run past the end of the clock, which shows the rewarded menu, ends the
		// game and stops time.
		Run (295);
		Assert.True (level.gc.rewarded_menu.activeSelf);
		Assert.True (GameController.isGameover);
		Assert.Equal (0, Time.timeScale);
	}
}

public class LevelFlowTests : EngineTest
{
	[Fact]
	public void PauseResumeMissionDialogMenuRestartAndNext ()
	{
		var l = new Level ().Play ();
		l.gc.PauseBtnClick ();
		Assert.Equal (0, Time.timeScale);
		Assert.True (l.gc.PauseDialoge.activeSelf);
		Assert.All (l.controls.Concat (l.ui), c => Assert.False (c.activeSelf));
		Assert.False (l.rank.rankScreen.activeSelf);
		Engine.Frame ();
		// The pause button goes only on the next frame, not inside PauseBtnClick.
		Assert.False (l.gc.Pausebutton.activeSelf);
		l.gc.OnResumeClick ();
		Assert.Equal ((1f, false, true), (Time.timeScale, l.gc.PauseDialoge.activeSelf, l.gc.Pausebutton.activeSelf));
		Assert.All (l.controls.Concat (l.ui), c => Assert.True (c.activeSelf));
		l.gc.ShowDialoge (3);
		// ShowDialoge(3) shows Missions[2], so mission numbers count from 1.
		Assert.Equal ((0f, l.gc.Missions [2]), (Time.timeScale, l.gc.MissionDialoug.GetComponent<Image> ().sprite));
		l.gc.OkBtnClick ();
		Assert.Equal ((1f, false), (Time.timeScale, l.gc.MissionDialoug.activeSelf));
		Assert.All (l.controls.Concat (l.ui), c => Assert.True (c.activeSelf));
		l.gc.ShowAdRestartPause ();
		Assert.Contains ("MoPub showAd interstitial-pause-restart", Engine.log);
		Time.timeScale = 0;
		// Time is frozen first, so the checks show that Next and Restart set the time scale back
		// to 1.
		l.gc.OnNextClick ();
		Assert.Equal ((1, 1, 1f), (PlayerPrefs.GetInt ("CurrentLevel"), Application.loadedLevel, Time.timeScale));
		Time.timeScale = 0;
		// LoadLevel in the stub only queues the old scene's root objects for destruction at the
		// end of a frame; with no frame in between, the same controller keeps taking clicks.
		l.gc.OnRestartClick ();
		Assert.Equal ((1f, 1), (Time.timeScale, Application.loadedLevel));
		for (int i = 0; i < 3; i++) l.gc.OnMenuClick ();
		Assert.Equal ((0, 2, 2, true), (Application.loadedLevel, PlayerPrefs.GetInt ("rateus"), PlayerPrefs.GetInt ("ad_flag"), GameController.FromReturn));
	}

	[Fact]
	public void ReachingTheDestinationRanksScoresAndOffersNext ()
	{
		PlayerPrefs.SetInt ("CurrentRank", 2);
		var l = new Level ().Play ();
		VehiclesInput.race = 1;
		Run (10);
		// With a stored rank of 2, reaching the destination stores rank 3 and shows the third rank
		// image and text, at index 2.
		l.gc.GameOverMessage (2);
		Assert.Equal ((1, 3), (PlayerPrefs.GetInt ("levels"), PlayerPrefs.GetInt ("CurrentRank")));
		Assert.Same (l.rank.rankImgs [2], l.rank.rankImg.GetComponent<Image> ().sprite);
		Assert.Same (l.rank.rankText [2], l.rank.rankTxt.GetComponent<Image> ().sprite);
		Assert.Equal ((true, true, "1000"), (l.gc.Gamedialoge.activeSelf, l.gc.Nextbutton.activeSelf, l.gc.MoneyScore.text));
		Assert.Equal ((0, -1), (VehiclesInput.race, VehiclesInput.brakeVal));
		Assert.Same (l.gc.Win, l.audio.oneShots.Last ());
		Assert.All (l.controls, c => Assert.False (c.activeSelf));
		var timer = GameObject.Find ("TimerGame").GetComponent<Timer> ();
		Time.timeScale = 1;
		// The timer stopped at game over: five more seconds at normal speed leave the elapsed time
		// where 10 s of play put it.
		Run (5);
		Assert.InRange (timer.GetElapsedTime (), 9, 10);
	}

	[Fact]
	public void NextIsHiddenAtLevelTenAndTheScoreAddsToAStoredOne ()
	{
		PlayerPrefs.SetInt ("CurrentLevel", 10);
		PlayerPrefs.SetInt ("Score", 2500);
		var l = new Level ().Play ();
		// A stored score of 2500 plus this level's 1000 gives 3500, and at level 10 Next is
		// hidden.
		l.gc.GameOverMessage (2);
		Assert.Contains ("LEVELS = 0 = currentLevel = 10", Engine.log);
		Assert.Equal ((false, "3500", 3500, 1), (l.gc.Nextbutton.activeSelf, l.gc.MoneyScore.text, PlayerPrefs.GetInt ("Score"), PlayerPrefs.GetInt ("levels")));
	}

	[Fact]
	public void TimeUpAndCrashShowTheirSpritesWithoutNext ()
	{
		PlayerPrefs.SetInt ("Score", 700);
		var l = new Level ().Play ();
		// Message 1 is time up: the stored 700 is shown unchanged and no Next is offered; message
		// 3 swaps in the crash sprite.
		l.gc.GameOverMessage (1);
		var dialog = l.gc.Gamedialoge.GetComponent<Image> ();
		Assert.Equal ((l.gc.TimeUp, "0", "700", false), (dialog.sprite, l.gc.TimeScore.text, l.gc.MoneyScore.text, l.gc.Nextbutton.activeSelf));
		Assert.Same (l.gc.Fail, l.audio.oneShots.Last ());
		Assert.Equal ((0f, true), (Time.timeScale, GameController.isGameover));
		l.gc.GameOverMessage (3);
		Assert.Same (l.gc.crashed, dialog.sprite);
	}

	[Fact]
	public void RankScreenShowsOnceAndItsButtonsPauseAndRestore ()
	{
		var l = new Level ();
		Engine.Frame ();
		Assert.Equal ((true, 1, 0f), (l.rank.rankScreen.activeSelf, PlayerPrefs.GetInt ("RankOnce"), Time.timeScale));
		l.rank.OkBtn ();
		Assert.Equal ((false, 1f), (l.rank.rankScreen.activeSelf, Time.timeScale));
		Assert.All (l.controls.Concat (l.ui), c => Assert.True (c.activeSelf));
		l.rank.OnRankBtn ();
		Assert.Equal ((true, false, 0f), (l.rank.rankScreen.activeSelf, l.rank.congratulationsImg.activeSelf, Time.timeScale));
		Assert.All (l.controls.Concat (l.ui), c => Assert.False (c.activeSelf));
		Engine.Frame ();
		// The pref RankOnce, set to 1 by the first frame, still holds, so this second Level does
		// not show the rank screen.
		l = new Level (2);
		Engine.Frame ();
		Assert.False (l.rank.rankScreen.activeSelf);
	}

	[Fact]
	public void MissionDialogFollowsTheLevelAndAlertsFreezeUntilOk ()
	{
		PlayerPrefs.SetInt ("CurrentLevel", 6);
		var l = new Level ().Play ();
		Assert.Same (l.dm.dialogues [1], l.dm.missionDialogue.GetComponent<Image> ().sprite);
		// Alert 5 shows alerts[4] and plays the first alert clip, so alert numbers also count from
		// 1.
		l.dm.ShowAlert (5);
		Assert.Equal ((true, 0f), (l.dm.alertDialogue.activeSelf, Time.timeScale));
		Assert.Same (l.dm.alerts [4], l.dm.alertDialogue.GetComponent<Image> ().sprite);
		Assert.Same (l.dm.audio_clip [0], l.audio.oneShots.Last ());
		l.dm.AlertOkBtn ();
		Assert.Equal ((false, 1f), (l.dm.alertDialogue.activeSelf, Time.timeScale));
		PlayerPrefs.SetInt ("CurrentLevel", 4);
		l.dm.missionDialogue.SetActive (false);
		// Start is sent again after changing CurrentLevel so the mission dialog is chosen anew:
		// level 4 gives dialogues[0] where 6 gave dialogues[1].
		l.dm.SendMessage ("Start");
		Assert.True (l.dm.missionDialogue.activeSelf);
		Assert.Same (l.dm.dialogues [0], l.dm.missionDialogue.GetComponent<Image> ().sprite);
	}
}
