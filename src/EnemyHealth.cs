using UnityEngine;
using System.Collections;

public class EnemyHealth : MonoBehaviour {
    int count = 0;
    public HitInRange range_script;
    public GameObject fire;
    bool once = false;
    public bool destroyed = false;
    public AudioClip BlastSound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Twelve or more hits are needed, counted from both DamageHealth() and bullet collisions.
        // The once flag makes the explosion run a single time.
        if (count >= 12 && !once)
        {
            once = true;
            fire.SetActive(true);
            StartCoroutine(DelayedUntagged());
            // Every collider within 30 units is collected, including this object's own.
            var cols = Physics.OverlapSphere( transform.position, 30);
            GameObject.Find("UiCamera").GetComponent<GameController>().GetComponent<AudioSource>().PlayOneShot(BlastSound);
            GetComponent<Rigidbody>().AddExplosionForce(680000f, transform.position, 200, 6);
            foreach (var nearby in cols)
            {
                destroyed = true;
                Rigidbody body = nearby.transform.GetComponent<Rigidbody>();
                if (body)
                {
                    Debug.Log("force added");
                    body.AddExplosionForce(4000f, transform.position, 200, 3);
                }


            }
            // Stops the range script from targeting this wreck.
            range_script.enabled = false;
        }
	}

    public void DamageHealth()
    {
        count++;
        Debug.Log(count);
    }

    void OnCollisionEnter(Collision other)
    {
        if (other.collider.tag == "bullet")
        count++;
    }
    /// <summary>
    /// WaitForSeconds uses scaled time, so the 2 s does not pass while the game is paused.
    /// </summary>
    IEnumerator DelayedUntagged()
    {
        yield return new WaitForSeconds(2);
        gameObject.tag = "Untagged";
    }
}
