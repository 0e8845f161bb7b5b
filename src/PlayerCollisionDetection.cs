/*
 * Ends the game with code 4 when this object collides with anything tagged Traffic, and sets
 * TestingTesting.is_Collision.
 */
using UnityEngine;
using DG.Tweening;
public class PlayerCollisionDetection : MonoBehaviour {


	void OnCollisionEnter(Collision col) {
		if (col.gameObject.tag == "Traffic") {
			
			GameObject.Find("_GameManager").GetComponent<GameController>().GameOverMessage(4);
			TestingTesting.is_Collision = true;

				
		}
	}
}
