// The host's part of a scene: Unity would load it from the editor's scene file; here the objects that
// the scripts look up are built and their inspector fields set.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Builds scene objects the way the editor would.</summary>
public static class Scene
{
	public static GameObject Obj (string name = "obj", bool active = true)
	{
		var g = new GameObject (name);
		g.SetActive (active);
		return g;
	}

	public static T Add<T> (string name = null, bool active = true) where T : Component => Obj (name ?? typeof (T).Name, active).AddComponent<T> ();
	public static GameObject[] Objs (int n, bool active = true) => Enumerable.Range (0, n).Select (i => Obj ("o" + i, active)).ToArray ();
	public static Sprite[] Sprites (int n) => Enumerable.Range (0, n).Select (i => new Sprite { name = "s" + i }).ToArray ();
}

/// <summary>A level scene with the objects that GameController, Timer, PoliceRank, DialogueManager and
/// TestingTesting look up by name.</summary>
public class Level
{
	public GameController gc;
	public PoliceRank rank;
	public DialogueManager dm;
	public TestingTesting tt;
	public VehiclesInput vi;
	public AudioSource audio;
	public Text minutes, seconds;
	public GameObject[] controls, ui;

	public Level (int level = 1)
	{
		if (Application.loadedLevel != level) Application.LoadLevel (level);
		(controls, ui) = (Scene.Objs (2), Scene.Objs (2));
		minutes = Scene.Add<Text> ("Minutes");
		seconds = Scene.Add<Text> ("Seconds");
		Scene.Add<SpriteRenderer> ("Names").transform.position = new Vector3 (20.9f, 0, 0);
		vi = Scene.Add<VehiclesInput> ("_VehicleManager");
		vi.steer_wheel = vi.gameObject.AddComponent<SteeringWheel> ();
		tt = Scene.Add<TestingTesting> ("RewardedVideo");
		gc = Scene.Add<GameController> ("_GameManager");
		tt.game_controller = gc;
		audio = gc.gameObject.AddComponent<AudioSource> ();
		gc.Pausebutton = Scene.Obj ("Pause");
		gc.PauseDialoge = Scene.Obj ("PauseDialog", false);
		gc.Gamedialoge = Scene.Add<Image> ("GameDialog", false).gameObject;
		gc.Nextbutton = Scene.Obj ("Next", false);
		gc.MissionDialoug = Scene.Add<Image> ("Mission", false).gameObject;
		gc.rewarded_menu = Scene.Obj ("RewardedMenu", false);
		gc.TimeScore = Scene.Add<Text> ("TimeScore", false);
		gc.MoneyScore = Scene.Add<Text> ("MoneyScore", false);
		(gc.TimeUp, gc.crashed, gc.Missions, gc.rotate_script) = (new Sprite (), new Sprite (), Scene.Sprites (5), new Rotation[0]);
		(gc.BtnCarControls, gc.UiItems, gc.ControlsUi) = (controls, ui, new GameObject[0]);
		(gc.TouchSound, gc.Fail, gc.Win) = (new AudioClip (), new AudioClip (), new AudioClip ());
		rank = gc.gameObject.AddComponent<PoliceRank> ();
		rank.rankScreen = Scene.Obj ("RankScreen", false);
		rank.congratulationsImg = Scene.Obj ("Congratulations", false);
		rank.rankImg = Scene.Add<Image> ("RankImg").gameObject;
		rank.rankTxt = Scene.Add<Image> ("RankTxt").gameObject;
		(rank.rankImgs, rank.rankText) = (Scene.Sprites (10), Scene.Sprites (10));
		dm = Scene.Add<DialogueManager> ("_DialogueManager");
		dm.missionDialogue = gc.MissionDialoug;
		dm.alertDialogue = Scene.Add<Image> ("Alert", false).gameObject;
		(dm.dialogues, dm.alerts, dm.audio_clip, dm.audiosource) = (Scene.Sprites (2), Scene.Sprites (8), new[] { new AudioClip () }, audio);
	}

	/// <summary>Starts the level and presses OK on the rank screen and the mission dialog.</summary>
	public Level Play ()
	{
		Engine.Frame ();
		rank.OkBtn ();
		gc.OkBtnClick ();
		return this;
	}
}


/// <summary>The main menu scene with MainMenuScene on a camera that has an AudioSource.</summary>
public class Menu
{
	public MainMenuScene menu;
	public AudioSource audio;

	public Menu ()
	{
		menu = Scene.Add<MainMenuScene> ("MenuCamera");
		audio = menu.gameObject.AddComponent<AudioSource> ();
		menu.rateUsDialoge = Scene.Obj ("RateUs", false);
		(menu.red, menu.blue) = (Scene.Obj ("Red"), Scene.Obj ("Blue"));
		menu.soundbtn = Scene.Add<Image> ("Sound").gameObject;
		(menu.soundOnSp, menu.soundOffSp, menu.Click) = (new Sprite (), new Sprite (), new AudioClip ());
	}
}
