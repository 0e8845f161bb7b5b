// Stand-in for the iTween animation library: Hash, MoveTo along x over scaled time, oncomplete.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInOutElastic }

	Hashtable args;
	float fromX, elapsed;

	public static Hashtable Hash (params object[] args)
	{
		var table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) table [args [i]] = args [i + 1];
		return table;
	}

	/// <summary>Moves the object's x to args["x"] over args["time"] seconds, then sends oncomplete.</summary>
	public static void MoveTo (GameObject target, Hashtable args)
	{
		var tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.fromX = target.transform.position.x;
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float t = System.Math.Min (1, elapsed / System.Convert.ToSingle (args ["time"]));
		var p = transform.position;
		transform.position = new Vector3 (fromX + (System.Convert.ToSingle (args ["x"]) - fromX) * t, p.y, p.z);
		if (t < 1) return;
		Destroy (this);
		if (args ["oncomplete"] is string message) ((GameObject)(args ["oncompletetarget"] ?? gameObject)).SendMessage (message);
	}
}
