using UnityEngine;

/// <summary>
/// On the player's gun: isinRange is true while an enemy that is not yet destroyed is ahead within
/// range. DrawCrossHair shows the crosshair only then.
/// </summary>
public class DetectInRange : MonoBehaviour {

	public static bool isinRange;
	public float range = 50f;
	RaycastHit hit;

	// Update is called once per frame
	void Update () {

		isinRange = false;
		if (Physics.Raycast (transform.position, transform.forward, out hit, range)) {

			EnemyHealth enemy = hit.collider.GetComponent<EnemyHealth> ();
			if (enemy != null && !enemy.destroyed) {
				isinRange = true;
			}
		}
	}
}
