/*
 * Keeps shared game state in static fields and stores the ad-removal flag in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using System.Runtime.Serialization.Formatters.Binary;

public static class GameConstants  {

	public static bool isGameOver, isGamePaused, isMissionFailed, isCrashed, isShowingObjective;
	public static int totalCoins;
	public static bool isSoundOff;
	public static int mm, totalCash;
	public static int levelNo;
	public static bool purchasingWeapon;
	public static bool isAdsEnabled = true;
	public static GameMode CurrentGameMode = GameMode.CareerMode;
	public static int ss = 20;
	public static int totalLevels = 12;


	/// <summary>
	/// True only when both keys hold 1; an absent key reads as 0, giving false.
	/// </summary>
	public static bool isRestoreButtonDisabled()
	{
		if (PlayerPrefs.GetInt ("removeads") == 1 && PlayerPrefs.GetInt ("unlocked") == 1)
			return true;
		return false;
	}

	public static void DisableAds()
	{
		PlayerPrefs.SetInt ("removeads", 1);
		// Saving at once keeps the flag if the app quits before Unity saves.
		PlayerPrefs.Save ();
		isAdsEnabled = false;
	}

	/// <summary>
	/// Leaves totalCash, levelNo and isShowingObjective unchanged.
	/// </summary>
	public static void Reset()
	{
		isGameOver = false;
		isCrashed = false;
		isGamePaused = false;
		isMissionFailed = false;
		totalCoins = 0;
	}
}
