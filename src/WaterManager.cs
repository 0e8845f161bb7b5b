/*
 * When particles from this system hit an object tagged Fire, that object's ParticleSettings is
 * told to reduce its particles. The object needs both a Collider and a ParticleSettings component.
 */
using UnityEngine;

public class WaterManager : MonoBehaviour {






	void OnParticleCollision(GameObject other )
	{



		if (other.GetComponent<Collider> ().gameObject.tag == "Fire") {

			other.GetComponent<ParticleSettings> ().DecreaseParticles ();



		}

	}
}
