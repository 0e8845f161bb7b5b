// Stand-in for the rest of the Unity runtime API that src/ calls: Time, Application, PlayerPrefs
// (in memory), Debug, Resources (a blank placeholder asset for each path: the art is missing),
// Screen, Camera, Input, AudioSource, GUI, Gizmos, renderers and assets, the legacy ParticleEmitter,
// RenderSettings and the Android bridge (no Android here: calls are only logged).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float fixedTime { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

		public static void LoadLevel (int index) { loadedLevel = index; loadedLevelName = null; Loaded (); }
		public static void LoadLevel (string name) { loadedLevelName = name; Loaded (); }
		/// <summary>The old scene's objects go at the end of the frame; the host builds the new one.</summary>
		static void Loaded ()
		{
			foreach (var g in Engine.objects.Where (g => g.transform.parent == null)) Object.Destroy (g);
			Time.timeSinceLevelLoad = 0;
			Debug.Log ("LoadLevel " + (loadedLevelName ?? loadedLevel.ToString ()));
		}
	}

	public static class PlayerPrefs
	{
		public static int GetInt (string key, int defaultValue = 0) => Engine.prefs.TryGetValue (key, out var v) ? (int)v : defaultValue;
		public static void SetInt (string key, int value) => Engine.prefs [key] = value;
		/// <summary>
		/// Save does nothing in this stub, unlike Unity, which writes the preferences to disk; here
		/// they live only in Engine.prefs.
		/// </summary>
		public static void Save () { }
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Engine.log.Add (message?.ToString ());
			Console.WriteLine (message);
		}
		/// <summary>
		/// Both draw nothing here, unlike Unity, which draws them in the Scene view.
		/// </summary>
		public static void DrawLine (Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay (Vector3 start, Vector3 dir, Color color, float duration = 0) { }
	}

	public static class Resources
	{
		/// <summary>
		/// Load always returns a new instance named by the path in this stub, unlike Unity, which
		/// returns null when no asset exists there.
		/// </summary>
		public static Object Load (string path, Type systemTypeInstance)
		{
			var asset = (Object)Activator.CreateInstance (systemTypeInstance, true);
			asset.name = path;
			return asset;
		}
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen
	{
		public static int width { get; internal set; } = 800;
		public static int height { get; internal set; } = 480;
		public static ScreenOrientation orientation;
	}

	public static class RenderSettings
	{
		public static float fogDensity;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public Rect rect = new Rect (0, 0, 1, 1);
		public static Camera main => Engine.objects.Where (g => g && g.activeInHierarchy && g.tag == "MainCamera")
			.Select (g => g.GetComponent<Camera> ()).FirstOrDefault (c => c && c.enabled);

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			var p = transform.InverseTransformPoint (position);
			float f = Screen.height / 2f / (float)Math.Tan (fieldOfView * Math.PI / 360);
			return new Vector3 (Screen.width / 2f + p.x / p.z * f, Screen.height / 2f + p.y / p.z * f, p.z);
		}
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key) => Engine.keys.Contains (key);
		public static Touch[] touches => Engine.touches.ToArray ();
	}

	public class Sprite : Object { }
	public class Texture : Object { }
	public class AudioClip : Object { }
	public class Material : Object
	{
		public Vector2 mainTextureOffset;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		/// <summary>The clips played since the scene was built (stand-in only).</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip> ();
		public void PlayOneShot (AudioClip clip) => oneShots.Add (clip);
		public void Stop () { }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material m;
		public Material material => m ??= new Material ();
	}
	public class MeshRenderer : Renderer { }
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class ParticleEmitter : Component
	{
		public float minSize, maxSize;
	}

	public class HideInInspector : Attribute { }

	public static class GUI
	{
		public static void DrawTexture (Rect position, Texture image) => Engine.drawn.Add ((position, image));
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawLine (Vector3 from, Vector3 to) => Engine.lines.Add ((from, to));
	}

	public class AndroidJavaObject
	{
		protected readonly string className;
		public AndroidJavaObject (string className) { this.className = className; }
		/// <summary>
		/// Call only logs the class and method here, unlike Unity, which calls the Java method.
		/// </summary>
		public void Call (string methodName, params object[] args) => Debug.Log ("Android " + className + "." + methodName + ": no Android here");
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className) { }
		/// <summary>
		/// CallStatic gives the default of T after logging, unlike Unity, which returns the Java
		/// method's result.
		/// </summary>
		public T CallStatic<T> (string methodName, params object[] args)
		{
			Call (methodName, args);
			return default;
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	/// <summary>Only imported by src/; nothing in it is used.</summary>
	internal class Marker { }
}

namespace DG.Tweening
{
	/// <summary>Only imported by src/; nothing in it is used.</summary>
	internal class Marker { }
}
