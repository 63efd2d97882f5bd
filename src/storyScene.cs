/*
 * When test1 is set, scrolls the background to x 0 over ten seconds with engine sound, spinning
 * tyres and smoke. It then stops all three, plays a brake sound and loads scene index 2 after a
 * 1.1 second pause. If test1 is false, nothing moves and no scene is loaded.
 */
using UnityEngine;

public class storyScene : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{

		if (GameManager.Instance.test1) {
			iTween.MoveTo (GameObject.Find ("bg4"), iTween.Hash ("x", 0f,"time",10f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "effect2", "oncompletetarget", gameObject));
			GameObject.Find ("engine").GetComponent<AudioSource> ().Play ();
			iTween.RotateTo (GameObject.Find ("tyre1"), iTween.Hash ("z", -1500f,"time",3f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			iTween.RotateTo (GameObject.Find ("tyre2"), iTween.Hash ("z", -1500f,"time",3f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			GameObject.Find("smoke").GetComponent<ParticleSystem>().Play();
		}
		
	}

	void effect2()
	{
		GameObject.Find ("engine").GetComponent<AudioSource> ().Stop ();
		GameObject.Find("brake").GetComponent<AudioSource>().Play();
		GameObject.Find("smoke").GetComponent<ParticleSystem>().Stop();
		// The tyre rotations use a looping tween, so they keep spinning until they are stopped
		// explicitly here.
		iTween.Stop(GameObject.Find("tyre1"));
		iTween.Stop(GameObject.Find("tyre2"));
		// The delay lets the brake sound play before the scene changes.
		Invoke("effect3",1.1f);
	}

	void effect3()
	{
		Application.LoadLevel (2);
	}

	void effect()
	{
		Application.LoadLevel(2);
	}

	void Update ()
	{		
	}
}
