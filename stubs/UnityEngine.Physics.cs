// Stand-in for Unity's physics, as queries and not a simulation: box colliders, Physics.Raycast and
// OverlapSphere, Rigidbody, WheelCollider, CharacterJoint, and the Collision and ContactPoint that the
// host hands to OnCollisionEnter and OnCollisionStay.
using System;
using System.Linq;

namespace UnityEngine
{
	/// <summary>A box of the given size around center, in the object's own space.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 center, size = Vector3.one;
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform => collider.transform;
	}

	public static class Physics
	{
		static Collider[] Colliders () => Engine.objects.Where (g => g && g.activeInHierarchy).SelectMany (g => g.components.OfType<Collider> ()).Where (c => c.enabled).ToArray ();

		/// <summary>The nearest collider along the ray; a ray that starts inside a box does not hit it.</summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
		{
			hitInfo = default;
			var dir = direction.normalized;
			float best = maxDistance;
			foreach (var c in Colliders ()) {
				var o = c.transform.InverseTransformPoint (origin);
				var d = c.transform.InverseTransformPoint (origin + dir) - o;
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				for (int i = 0; i < 3; i++) {
					float oi = i == 0 ? o.x : i == 1 ? o.y : o.z, di = i == 0 ? d.x : i == 1 ? d.y : d.z;
					float lo = (i == 0 ? c.center.x - c.size.x / 2 : i == 1 ? c.center.y - c.size.y / 2 : c.center.z - c.size.z / 2);
					float hi = lo + (i == 0 ? c.size.x : i == 1 ? c.size.y : c.size.z);
					if (Math.Abs (di) < 1e-9) { if (oi < lo || oi > hi) far = -1; continue; }
					float t1 = (lo - oi) / di, t2 = (hi - oi) / di;
					near = Math.Max (near, Math.Min (t1, t2));
					far = Math.Min (far, Math.Max (t1, t2));
				}
				if (near >= 0 && near <= far && near <= best) {
					best = near;
					hitInfo = new RaycastHit { point = origin + dir * near, distance = near, collider = c };
				}
			}
			return hitInfo.collider != null;
		}

		public static Collider[] OverlapSphere (Vector3 position, float radius) => Colliders ().Where (c => {
			var p = c.transform.InverseTransformPoint (position);
			var h = c.size / 2;
			var q = new Vector3 (Math.Clamp (p.x, c.center.x - h.x, c.center.x + h.x), Math.Clamp (p.y, c.center.y - h.y, c.center.y + h.y), Math.Clamp (p.z, c.center.z - h.z, c.center.z + h.z));
			return Vector3.Distance (c.transform.TransformPoint (q), position) <= radius;
		}).ToArray ();
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity, centerOfMass;
		public bool isKinematic;

		/// <summary>Pushes the body away from the blast, weaker with distance, as one impulse.</summary>
		public void AddExplosionForce (float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier = 0)
		{
			var from = explosionPosition - Vector3.up * upwardsModifier;
			var d = transform.position - from;
			if (d.magnitude > explosionRadius || isKinematic) return;
			velocity = velocity + d.normalized * (explosionForce * (1 - d.magnitude / explosionRadius) / mass);
		}
	}

	public class WheelCollider : Component
	{
		public float motorTorque, brakeTorque, steerAngle, rpm;
	}

	public struct SoftJointLimit
	{
		public float limit;
	}

	public class CharacterJoint : Component
	{
		public Vector3 anchor, axis, swingAxis;
		public Rigidbody connectedBody;
		public bool autoConfigureConnectedAnchor;
		public SoftJointLimit highTwistLimit, lowTwistLimit, swing1Limit;
	}

	public struct ContactPoint
	{
		public Collider thisCollider { get; set; }
		public Collider otherCollider { get; set; }
	}

	public class Collision
	{
		public Collider collider { get; set; }
		public GameObject gameObject => collider.gameObject;
		public ContactPoint[] contacts { get; set; } = new ContactPoint[0];
	}
}
