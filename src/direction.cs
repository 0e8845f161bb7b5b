using UnityEngine;

/// <summary>
/// Keeps this object facing the current target; changeArrow redirects it.
/// </summary>
public class direction : MonoBehaviour {



	public Transform point;

	private Transform target;
	// Use this for initialization
	void Start () {
		
		target = point;
	}

	// Update is called once per frame
	void Update () {



		transform.LookAt (target);



	}

	public void changeArrow(Transform newtarget)
	{
		target = newtarget;
	}
}
