using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class ParticleSettings : MonoBehaviour {
	public ParticleEmitter[] Pe;
	public GameObject water;
	public GameObject waterBtn;
	// Use this for initialization

	bool fireFinished;
	void Start () {
		fireFinished = true;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Game over code 2 fires once, when the second emitter's maxSize has reached 0 or passed
		// below it. fireFinished blocks repeats.
		if (Pe [1].maxSize <= 0 && fireFinished) {
			print ("fire finished");
			fireFinished = false;
			GameObject.FindGameObjectWithTag("Uicamera").SendMessage("GameOverMessage",2);
			water.SetActive (false);
			waterBtn.SetActive (false);
		}
	}

	public void DecreaseParticles()
	{
		foreach (ParticleEmitter P in Pe) {

			// Each call shrinks both sizes by 0.009, with no lower bound.
			P.maxSize = P.maxSize - 0.009f;

			P.minSize = P.minSize - 0.009f;
		}
	}
}
