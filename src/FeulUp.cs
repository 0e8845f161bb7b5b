/*
 * Hides any object tagged "feul" that enters this trigger, and looks up the Timer on the TimerGame
 * object that GameController creates.
 */
using UnityEngine;
using UnityEngine.UI;

public class FeulUp : MonoBehaviour {
    Timer timer_script;
    void Start()
    {
        timer_script = GameObject.Find("TimerGame").GetComponent<Timer>();
    }

    // Update is called once per frame
    void Update () {
	
	}
    void OnTriggerEnter(Collider other) 
    {
           if (other.gameObject.tag == "feul")
           {
               Debug.Log("triggered");
               other.gameObject.SetActive(false);
           }
    }

}
