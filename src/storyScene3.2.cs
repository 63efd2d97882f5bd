/*
 * Plays a short scene. A truck slides to a fixed x position while its two tyres spin. When the
 * truck arrives, the tyres stop, and one second later a part is flipped and five wood pieces
 * become clickable and start pulsing. Each wood handler stops its piece, snaps it to a fixed scale
 * and position, and adds one to a shared counter. At five, a particle burst and a sound play, and
 * the next scene in build order loads 1.6 seconds later.
 */
using UnityEngine;

public class storyScene3 : MonoBehaviour {

	/// <summary>
	/// Number of wood pieces placed so far. It is reset only in Start and read by check.
	/// </summary>
	int counter;

	void Start () {

		counter = 0;

		// iTween calls "effect" on this object by name when the 5 second move ends. Renaming
		// effect would silently break the chain.
		iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x", 0.0653f, "time", 5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "effect", "oncompletetarget", gameObject));
		// The loop has no end of its own, so the tyres keep spinning until effect stops them.
		iTween.RotateTo(GameObject.Find("tyre1"), iTween.Hash("z", -1500f, "time", 5.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("tyre2"), iTween.Hash("z", -1500f, "time", 5.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

	}
	void effect()
	{
		iTween.Stop (GameObject.Find ("tyre1"));
		iTween.Stop (GameObject.Find ("tyre2"));
		// Invoked by name after a one second delay, so renaming effect2 would break this call.
		Invoke ("effect2", 1);
	}

	void effect2()
	{
		// A y scale of -1 flips the sprite vertically.
		GameObject.Find ("part").GetComponent<tk2dSprite> ().scale = new Vector3 (1f, -1f, 1f);
		GameObject.Find ("part").transform.localPosition = new Vector3 (-0.9097686f, -0.7951343f, 1f);
		GameObject.Find ("wood1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("wood2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("wood3").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("wood4").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("wood5").GetComponent<tk2dButton> ().enabled = true;
		// The pingPong pulse never ends by itself; each wood handler stops it. wood1 pulses toward
		// 0.45 and rests at 0.5, while the others pulse toward 0.55 and rest at 0.6.
		iTween.ScaleTo (GameObject.Find ("wood1"), iTween.Hash ("x", 0.45f, "y", 0.45f , "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("wood2"), iTween.Hash ("x", 0.55f, "y", 0.55f , "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("wood3"), iTween.Hash ("x", 0.55f, "y", 0.55f , "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("wood4"), iTween.Hash ("x", 0.55f, "y", 0.55f , "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("wood5"), iTween.Hash ("x", 0.55f, "y", 0.55f , "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}

	void wood1BTN()
	{
		GameObject.Find ("wood1").GetComponent<tk2dButton> ().enabled = false;
		// The pulse must be stopped before the scale is set below, or the running tween would keep
		// overwriting it.
		iTween.Stop (GameObject.Find ("wood1"));
		GameObject.Find ("wood1").transform.localScale = new Vector3 (0.5f, 0.5f, 1);
		GameObject.Find ("wood1").transform.localPosition = new Vector3 (-4.894331f, -2.944989f, 1);
		counter++;
		check ();
	}

	void wood2BTN()
	{
		GameObject.Find ("wood2").GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("wood2"));
		GameObject.Find ("wood2").transform.localScale = new Vector3 (0.6f, 0.6f, 1);
		GameObject.Find ("wood2").transform.localPosition = new Vector3 (-3.098243f, -3.254673f, 1);
		counter++;
		check ();
	}

	void wood3BTN()
	{
		GameObject.Find ("wood3").GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("wood3"));
		GameObject.Find ("wood3").transform.localScale = new Vector3 (0.6f, 0.6f, 1);
		GameObject.Find ("wood3").transform.localPosition = new Vector3 (-4.278306f, -2.91226f, 1);
		counter++;
		check ();
	}

	void wood4BTN()
	{
		GameObject.Find ("wood4").GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("wood4"));
		GameObject.Find ("wood4").transform.localScale = new Vector3 (0.6f, 0.6f, 1);
		GameObject.Find ("wood4").transform.localPosition = new Vector3 (-3.527163f, -3.244274f, 1);
		counter++;
		check ();
	}

	void wood5BTN()
	{
		GameObject.Find ("wood5").GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("wood5"));
		GameObject.Find ("wood5").transform.localScale = new Vector3 (0.6f, 0.6f, 1);
		GameObject.Find ("wood5").transform.localPosition = new Vector3 (-4.014894f, -2.947043f, 1);
		counter++;
		check ();
	}

	void check()
	{
		// Five is the number of wood handlers. Only an exact match fires, so a sixth increment
		// would not fire it again.
		if (counter == 5) {
			task();
			// The delay leaves time for the particles and sound before the scene changes.
			Invoke ("nextlevel", 1.6f);
		}
	}

	void nextlevel()
	{
		// Loads the scene whose build index is one past the current one.
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	void task()
	{
		GameObject.Find ("taskparticals").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("welldone").GetComponent<AudioSource> ().Play ();
	}

	void Update ()
	{
	
	}
}
