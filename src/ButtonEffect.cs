using UnityEngine;

public class ButtonEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Starts at +5° so the ping-pong to -5° swings evenly around upright at 45 degrees per
		// second.
		gameObject.transform.Rotate(new Vector3(0,0,5));
		iTween.RotateTo (gameObject,iTween.Hash("z",-5f,"loopType",iTween.LoopType.pingPong,"speed",45f,"easeType",iTween.EaseType.easeInOutSine)); 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
