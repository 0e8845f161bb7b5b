using UnityEngine;

/// <summary>
/// Range script of an enemy; EnemyHealth disables it once the enemy is blown up.
/// </summary>
public class HitInRange : MonoBehaviour {

}
