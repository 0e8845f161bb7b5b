using UnityEngine;

public class DrumHealth : MonoBehaviour
{
    int count = 0;
    public GameObject fire;
    void Start()
    {

    }

    void Update()
    {
        // The fire turns on at three or more bullet hits.
        if (count >= 3)
        {
            fire.SetActive(true);
        }
    }

    void OnCollisionEnter(Collision other)
    {
        if (other.collider.tag == "bullet")
            count++;
    }
}
