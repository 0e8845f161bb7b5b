// Stand-ins for the ad service (MoPubAds, MoPubAdPosition, MoPubAndroid, MoPubManager) and AGameUtils
// (analytics, feedback mail, more apps, rate us). No network: each call is logged; a requested rewarded
// video reports loaded on a later frame, and a shown one reports its reward on a later frame.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum MoPubAdPosition { TopLeft }

public static class MoPubAds
{
	public static string _bannerAdUnitId = "banner";
	public static string _interstitialOnStartId = "interstitial-start";
	public static string _interstitialOnSelectionId = "interstitial-selection";
	public static string _interstitialOnPauseRestart = "interstitial-pause-restart";
	public static string _interstitialOnPauseReturn = "interstitial-pause-return";
	public static string _interstitialOnGameOverId = "interstitial-game-over";
	public static string _interstitialOnExit = "interstitial-exit";

	public static void loadAd (string adUnitId) => Debug.Log ("MoPub loadAd " + adUnitId);
	public static void showAd (string adUnitId) => Debug.Log ("MoPub showAd " + adUnitId);
	public static void initBanner (string adUnitId, MoPubAdPosition position) => Debug.Log ("MoPub initBanner " + adUnitId + " " + position);
	public static void showBanner () => Debug.Log ("MoPub showBanner");
	public static void hideBanner () => Debug.Log ("MoPub hideBanner");
}

public static class MoPubAndroid
{
	public static void requestRewardedVideo (string adUnitId)
	{
		Debug.Log ("MoPub requestRewardedVideo " + adUnitId);
		// Every request is reported loaded one frame later and none ever fails; the real SDK's
		// loads can fail.
		MoPubManager.Later (m => m.Loaded (adUnitId));
	}

	public static void showRewardedVideo (string adUnitId)
	{
		Debug.Log ("MoPub showRewardedVideo " + adUnitId);
		MoPubManager.Later (m => m.Played (adUnitId));
	}
}

/// <summary>Receives the ad callbacks on its own object and passes them on in a later frame.</summary>
public class MoPubManager : MonoBehaviour
{
	public class RewardedVideoData
	{
		public string adUnitId;
	}

	public static event Action<string> onRewardedVideoLoadedEvent;
	public static event Action<RewardedVideoData> onRewardedVideoReceivedRewardEvent;

	readonly List<(int frame, Action<MoPubManager> callback)> pending = new List<(int, Action<MoPubManager>)> ();
	readonly HashSet<string> ready = new HashSet<string> ();

	internal static void Later (Action<MoPubManager> callback)
	{
		var go = GameObject.Find ("MoPubManager") ?? new GameObject ("MoPubManager");
		(go.GetComponent<MoPubManager> () ?? go.AddComponent<MoPubManager> ()).pending.Add ((Time.frameCount, callback));
	}

	void Update ()
	{
		foreach (var p in pending.ToArray ())
			if (p.frame < Time.frameCount && pending.Remove (p)) p.callback (this);
	}

	internal void Loaded (string adUnitId)
	{
		ready.Add (adUnitId);
		onRewardedVideoLoadedEvent?.Invoke (adUnitId);
	}

	internal void Played (string adUnitId)
	{
		if (!ready.Remove (adUnitId)) { Debug.Log ("MoPub no rewarded video loaded for " + adUnitId); return; }
		onRewardedVideoReceivedRewardEvent?.Invoke (new RewardedVideoData { adUnitId = adUnitId });
	}
}

public static class AGameUtils
{
	public static void initAnalytics () => Debug.Log ("AGameUtils initAnalytics");
	public static void SendFeedbackMail () => Debug.Log ("AGameUtils SendFeedbackMail");
	public static void moreAppsLink () => Debug.Log ("AGameUtils moreAppsLink");
	public static void rateUsLink () => Debug.Log ("AGameUtils rateUsLink");
}
