/*
 * Scrolls the background for ten seconds with engine sound and spinning tyres, then sets test2 and
 * loads scene index 8.
 */
using UnityEngine;

public class StoryScene3 : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		iTween.MoveTo (GameObject.Find ("bg4"), iTween.Hash ("x", 25.37f,"time",10f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "effect2", "oncompletetarget", gameObject));
		GameObject.Find ("engine").GetComponent<AudioSource> ().Play ();
		// The tyre rotations loop with no end, and nothing here stops them before the scene load.
		iTween.RotateTo (GameObject.Find ("tyre1"), iTween.Hash ("z", 1500f,"time",3f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("tyre2"), iTween.Hash ("z", 1500f,"time",3f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		GameManager.Instance.test2 = false;
		
	}

	void effect2()
	{
		// test2 is cleared in Start and set again only once the drive finishes.
		GameManager.Instance.test2 = true;
		Application.LoadLevel(8);
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
