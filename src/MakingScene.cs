/*
 * Sets up a build-by-dragging scene: on start it clears the shared wood counter, makes nine named
 * pieces draggable and pulses each one. Complete plays a short sound on every call. Once the
 * shared counter reads exactly 9, it also plays the success feedback and slides the next button
 * into view. The back and next handlers load the scene one below or one above this one in build
 * order.
 */
using UnityEngine;

public class MakingScene : MonoBehaviour {
	
	// Use this for initialization
	void  Start (){
		// Cleared on start so a count left in the shared GameManager from an earlier visit cannot
		// finish the scene early.
		GameManager.Instance.woodcounter1 = 0;

		///adding drag
		GameObject.Find ("legd1").AddComponent<Drag>();
		GameObject.Find ("legd2").AddComponent<Drag>();
		GameObject.Find ("chestd").AddComponent<Drag>();
		GameObject.Find ("armd1").AddComponent<Drag>();
		GameObject.Find ("armd2").AddComponent<Drag>();
		GameObject.Find ("handd1").AddComponent<Drag>();
		GameObject.Find ("handd2").AddComponent<Drag>();
		GameObject.Find ("headd").AddComponent<Drag>();
		GameObject.Find ("treed").AddComponent<Drag>();

		//scale to
		iTween.ScaleTo (GameObject.Find ("legd1"), iTween.Hash ("x", .9f, "y", .9, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("legd2"), iTween.Hash ("x", .9f, "y", .9, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("chestd"), iTween.Hash ("x", .9f, "y", .9, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("armd1"), iTween.Hash ("x",.9f, "y", .9, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("armd2"), iTween.Hash ("x", .9f, "y", .9, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("handd1"), iTween.Hash ("x", .9f, "y", .9, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("handd2"), iTween.Hash ("x", .9f, "y", .9, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("headd"), iTween.Hash ("x", .9f, "y", .9, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("treed"), iTween.Hash ("x", .9f, "y", .9, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}

	public void Complete (){
		GameObject.Find ("nice").GetComponent<AudioSource>().Play();
		// Only exact equality with 9 finishes the scene, matching the nine objects given Drag in
		// Start.
		if (GameManager.Instance.woodcounter1 == 9){
			task ();
			iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 2.32f, "y", 2.86f, "delay", 0f, "time", .5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		}
	}

	void backBTN (){
		// Scene changes are relative to the current build index, so they depend on the scene order
		// in the build settings.
		Application.LoadLevel (Application.loadedLevel - 1);
	}

	void NextBTN () {
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	void task (){
		GameObject.Find ("taskparticals").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("welldone").GetComponent<AudioSource>().Play();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
