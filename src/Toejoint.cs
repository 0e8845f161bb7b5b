using UnityEngine;

/// <summary>
/// When the car's CarAnchor touches a TruckAnchor, a CharacterJoint is fixed to the truck's parent
/// and this component removes itself.
/// </summary>
public class Toejoint : MonoBehaviour
{
	public Transform AnchorPoint;
	public GameObject backWheels;
	public GameObject SideCamera;
	public GameObject cameraPoint;

	public static bool loci;
	GameObject arow;

	// Use this for initialization
	void Start ()
	{
		loci = false;

	}

	/// <summary>
	/// Leaving the side trigger hides the side camera.
	/// </summary>
	void OnTriggerExit (Collider other)
	{
		if (other.tag == "side") {
			SideCamera.SetActive (false);
		}

	}

	void OnCollisionStay (Collision collision)
	{
		for (int i = 0; i < collision.contacts.Length; ++i) {
			if (collision.contacts [i].thisCollider.tag == "CarAnchor" && collision.contacts [i].otherCollider.tag == "TruckAnchor") {
				loci = true;
				Debug.Log (loci);
				CharacterJoint cj;
				// The joint sits on the truck's parent, which must have a Rigidbody, and connects
				// to this car's body.
				cj = collision.contacts [i].otherCollider.transform.parent.gameObject.AddComponent<CharacterJoint> ();
				cj.anchor = AnchorPoint.localPosition;
				cj.connectedBody = transform.GetComponent<Rigidbody> ();
				cj.autoConfigureConnectedAnchor = true;
				// The car must be non-kinematic so the joint can drag it.
				transform.GetComponent<Rigidbody> ().isKinematic = false;
				cj.axis = new Vector3 (0, 1, 0);
				cj.swingAxis = new Vector3 (0, 1, 0);
				var j = cj.highTwistLimit;
				// Twist is limited to ±30° and swing1 to 30° about the vertical axis.
				j.limit = 30f;
				cj.highTwistLimit = j;
				j = cj.lowTwistLimit;
				j.limit = -30f;
				cj.lowTwistLimit = j;
				j = cj.swing1Limit;
				j.limit = 30f;
				cj.swing1Limit = j;
				backWheels.SetActive (false);
				Destroy (AnchorPoint.gameObject);
				SideCamera.SetActive (false);
				cameraPoint.SetActive (false);
				// Destroying this component stops later calls from adding a second joint, and the
				// loop stops at the first contact that attaches.
				Destroy (this);
				break;
			}
		}
	}
}
