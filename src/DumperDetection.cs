/*
 * Casts a ray straight down each frame. On landing over a "parkingover" collider, it hides that
 * collider, freezes the body and reports a win through GameOverMessage(2); because the collider is
 * hidden, the ray no longer hits it.
 */
using UnityEngine;

public class DumperDetection : MonoBehaviour {

    RaycastHit hit;
    public GameObject positionObj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Physics.Raycast(transform.position, -transform.up, out hit))
        {
            if (hit.collider.tag == "parkingover")
            {
                Debug.Log("parkeed");
                hit.collider.gameObject.SetActive(false);
                GetComponent<Rigidbody>().isKinematic = true;
                GameObject.Find("_GameManager").GetComponent<GameController>().GameOverMessage(2);
            }
        }
	
    }
}
