using UnityEngine;

public class ArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Endless gentle pulse to 0.98 width; speed-based, so the duration depends on the starting
		// scale.
		iTween.ScaleTo (gameObject,iTween.Hash("x",0.98,"loopType",iTween.LoopType.pingPong,"speed",0.1f,"easeType",iTween.EaseType.easeInOutSine)); 

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
