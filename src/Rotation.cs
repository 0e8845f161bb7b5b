using UnityEngine;

/// <summary>
/// Steering script that GameController lists in rotate_script, for HideSteering and ShowSteering.
/// </summary>
public class Rotation : MonoBehaviour {

}
