// Stand-ins for the third-party vehicle and camera parts that src/ names: SWS.navMove (a path mover,
// here only its pause state), EVP.VehicleStandardInput (the type only), SteeringWheel (the on-screen
// wheel) and SmoothFollow / SmoothFollowOld (cameras that follow a target).
using UnityEngine;

namespace SWS
{
	public class navMove : MonoBehaviour
	{
		bool stopped;
		float resumeAt;

		/// <summary>Stops the mover; for the given seconds, or until Resume when 0. A new Pause replaces an earlier wait.</summary>
		public void Pause (float seconds = 0f)
		{
			stopped = true;
			resumeAt = seconds > 0 ? Time.time + seconds : 0f;
		}

		public void Resume () { stopped = false; }

		void Update () { if (stopped && resumeAt > 0 && Time.time >= resumeAt) stopped = false; }

		/// <summary>True while stopped.</summary>
		public bool CheckStatus () => stopped;
	}
}

namespace EVP
{
	public class VehicleStandardInput : MonoBehaviour { }
}

public class SteeringWheel : MonoBehaviour
{
	/// <summary>How far the player has turned the wheel, in degrees.</summary>
	public float wheelAngle;
	public float maximumSteeringAngle = 200f;

	/// <summary>The wheel's turn from -1 (full left) to 1 (full right).</summary>
	public float GetClampedValue () => System.Math.Clamp (wheelAngle / maximumSteeringAngle, -1f, 1f);
}

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10f, height = 5f;

	public void SetTarget (Transform t) { target = t; }

	void LateUpdate ()
	{
		if (!target) return;
		transform.position = target.position - target.forward * distance + Vector3.up * height;
		transform.LookAt (target);
	}
}

public class SmoothFollowOld : SmoothFollow { }
