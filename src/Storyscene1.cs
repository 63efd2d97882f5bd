/*
 * Plays one of two truck drives depending on GameManager flags, then loads a scene chosen by which
 * drive ran. With test1 set, the truck drives to x 5.97 and effect2 loads index 1. With test2 set,
 * the first truck is hidden and truck2 drives to x -0.92, and effect3 loads index 3. Each flag is
 * cleared once it has been used.
 */
using UnityEngine;

public class Storyscene1 : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// The two checks are independent, so if both flags are set, both drives start and both
		// callbacks fire after 6.5 seconds.
		if (GameManager.Instance.test1) {
			iTween.MoveTo (GameObject.Find ("truck"), iTween.Hash ("x", 5.97f,"time",6.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "effect2", "oncompletetarget", gameObject));
			iTween.RotateTo (GameObject.Find ("tyre1"), iTween.Hash ("z", -1500f,"time",6f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo (GameObject.Find ("tyre2"), iTween.Hash ("z", -1500f,"time",6f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			GameManager.Instance.test1 = false;
		}
		if (GameManager.Instance.test2) {
			// A zero scale hides the first truck while leaving its GameObject active.
			GameObject.Find("truck").transform.localScale = new Vector2(0,0);
			GameObject.Find("smoke").GetComponent<ParticleSystem>().Stop();
			iTween.MoveTo (GameObject.Find ("truck2"), iTween.Hash ("x", -0.92f,"time",6.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "effect3", "oncompletetarget", gameObject));
			iTween.RotateTo (GameObject.Find ("tyre3"), iTween.Hash ("z", 1500f,"time",6f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo (GameObject.Find ("tyre4"), iTween.Hash ("z", 1500f,"time",6f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			GameManager.Instance.test2 = false;
		}


		
		
	}

	void effect2()
	{
		GameObject.Find ("engine").GetComponent<AudioSource> ().Stop ();
		Application.LoadLevel (1);
	}

	void effect3()
	{
		GameObject.Find ("engine").GetComponent<AudioSource> ().Stop ();
		GameObject.Find("smoke2").GetComponent<ParticleSystem>().Stop();
		Application.LoadLevel (3);
	}

	void Update ()
	{
	}
}
