/*
 * Slides the potato to local (2.7, -2.329) over 6 seconds after a 0.1-second delay, then destroys
 * it when the move completes.
 */
using UnityEngine;

public class MachinePotato2 : MonoBehaviour {


	
	void Start () {
		
		iTween.MoveTo (gameObject, iTween.Hash ("x", 2.7f, "y", -2.329f, "delay", 0.1f, "time", 6f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "machineEffect", "oncompletetarget", gameObject));

		
	}
	void machineEffect(){
		


		

		Destroy ( gameObject );
		

	}

	void Update () {

	}
}
