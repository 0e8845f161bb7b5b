using UnityEngine;

public class DirectionalArrows : MonoBehaviour {
    public GameObject NextObj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Hides this arrow and shows the next one, so a chain of arrows lights up one at a time as the
    /// vehicle drives through them.
    /// </summary>
    void EnableNext()
    {
        gameObject.SetActive(false);
        NextObj.SetActive(true);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("vehicle"))
        {
            EnableNext();
        }
    }
}
