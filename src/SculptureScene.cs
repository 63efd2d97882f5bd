/*
 * Drives a sculpting tutorial scene as a chain of timed tool steps: brush, then axe, then
 * chainsaw, then wood tool. Start hides the guide arrows, clears the shared GameManager test flags
 * and slides the four tool buttons in. Each button handler moves its tool into view, and iTween
 * oncomplete callbacks or Invoke timers call the next method by its name string, so renaming any
 * of these methods breaks the chain. The public *effect2, *effect3 and *effect4 entry points are
 * not called in this class and start a step's work phase from outside. Each step ends in task(),
 * which plays the reward, and then enables and pulses the next button, or after the last step
 * slides in the next-scene button.
 */
using UnityEngine;
using System.Collections;

public class SculptureScene : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Resets the three shared flags for the axe sub-steps; axeBTN and the axe coroutines then
		// set them one at a time.
		GameManager.Instance.test1 = false;
		GameManager.Instance.test2 = false;
		GameManager.Instance.test3 = false;
		
		// Alpha 0 makes the white tint fully transparent, so each arrow is hidden until something
		// recolours it.
		GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("arrow2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("arrow3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("arrow4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		// Runs alongside the slide-ins below; the coroutine spaces its sounds with its own waits.
		StartCoroutine(soundeffect());
		
		// The buttons land in staggered order: delays of 0, 0.5, 1.0 and 1.5 s with 1 s tweens, so
		// the last one arrives at 2.5 s.
		iTween.MoveTo(GameObject.Find("brushbtn"), iTween.Hash("x", -2.331964f, "y", -4.058774f,"delay", 0.0f, "time", 1f,"easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find("axebtn"), iTween.Hash("x", -1.045502f, "y", -3.985597f,"delay", 0.5f, "time", 1f,"easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find("chainsawbtn"), iTween.Hash("x", 0.5453471f, "y", -4.033297f,"delay", 1.0f, "time", 1f,"easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find("woodtoolbtn"), iTween.Hash("x", 2.096344f, "y", -3.988281f,"delay", 1.5f, "time", 1f,"easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		
		// At 3.0 s every button has landed, so only then is the brush button enabled and pulsed.
		Invoke("effect", 3.0f);
	}
	
	/// <summary>
	/// Plays one drop sound and one particle burst per button, at 0.3, 0.7, 1.1 and 1.5 s after
	/// Start, roughly in step with the staggered slide-ins.
	/// </summary>
	IEnumerator soundeffect(){
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("drop1").GetComponent<AudioSource>().Play();
		GameObject.Find("tool1").GetComponent<ParticleSystem>().Play();
		
		yield return new WaitForSeconds(0.4f);
		GameObject.Find("drop2").GetComponent<AudioSource>().Play();
		GameObject.Find("tool2").GetComponent<ParticleSystem>().Play();
		
		yield return new WaitForSeconds(0.4f);
		GameObject.Find("drop3").GetComponent<AudioSource>().Play();
		GameObject.Find("tool3").GetComponent<ParticleSystem>().Play();
		
		yield return new WaitForSeconds(0.4f);
		GameObject.Find("drop4").GetComponent<AudioSource>().Play();
		GameObject.Find("tool4").GetComponent<ParticleSystem>().Play();
	}
	
	/// <summary>
	/// Enables the first tool button and starts an endless ping-pong pulse toward 0.9 scale, which
	/// keeps running until brushBTN stops it.
	/// </summary>
	void effect(){
		GameObject.Find("brushbtn").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("brushbtn"), iTween.Hash("x", 0.9f, "y", 0.9f, "time", 0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	
	/// <summary>
	/// Disables the button first so a second press cannot restart the step. It then stops the pulse
	/// and pins the scale at 0.8, because a stopped ping-pong leaves the button at whatever size it
	/// had reached.
	/// </summary>
	void brushBTN(){
		GameObject.Find("brushbtn").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(GameObject.Find("brushbtn"));
		GameObject.Find("brushbtn").transform.localScale = new Vector3(0.8f, 0.8f, 1f);
		// The oncomplete value names brusheffect, which iTween calls on this object once the brush
		// has arrived.
		iTween.MoveTo(GameObject.Find("brush"), iTween.Hash("x", 2.429116f, "y", -0.5436999f,"delay", 0.0f, "time", 0.5f,"easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "brusheffect", "oncompletetarget", gameObject));
	}
	
	void brusheffect(){
		// The brush becomes draggable only after its move-in has ended, and setting the map to
		// full scale makes it visible.
		GameObject.Find("brush").AddComponent<Drag>();
		GameObject.Find("brush").AddComponent<ScaleBtnEffect>();
		GameObject.Find("map").transform.localScale = new Vector3(1f, 1f, 1f);
	}
	
	/// <summary>
	/// Sweeps the brush back and forth along path1, taking 5.5 s per leg.
	/// </summary>
	public void brusheffect2(){
		iTween.MoveTo(GameObject.Find("brush"), iTween.Hash("path", iTweenPath.GetPath("path1"), "time", 5.5f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		// 7.0 s falls 1.5 s into the return leg, so brusheffect3 cuts the sweep short there.
		Invoke("brusheffect3", 7.0f);
	}
	
	void brusheffect3(){
		GameObject.Find("penlayer").transform.localScale = new Vector3(1f, 1f, 1f);
		
		// The looping path tween must be stopped first, or it would keep moving the brush against
		// the exit move.
		iTween.Stop(GameObject.Find("brush"));
		iTween.MoveTo(GameObject.Find("brush"), iTween.Hash("x", 5.438636f, "y", -0.1459729f,"delay", 0.0f, "time", 0.5f,"easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "brusheffect4", "oncompletetarget", gameObject));
	}
	
	void brusheffect4(){
		// Scaling the map to zero hides it and closes the brush step before the axe button is
		// enabled.
		GameObject.Find("map").transform.localScale = new Vector3(0f, 0f, 0f);
		task();
		
		GameObject.Find("axebtn").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("axebtn"), iTween.Hash("x", 0.9f, "y", 0.9f, "time", 0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	
	void axeBTN(){
		// Same press pattern as brushBTN: disable, stop the pulse, fix the scale at 0.8, then
		// bring the tool in.
		GameObject.Find("axebtn").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(GameObject.Find("axebtn"));
		
		GameObject.Find("axebtn").transform.localScale = new Vector3(0.8f, 0.8f, 1f);
		iTween.MoveTo(GameObject.Find("axe"), iTween.Hash("x", -2.314297f, "y", -1.687017f,"delay", 0.0f, "time", 0.5f,"easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "axeeffect", "oncompletetarget", gameObject));
		
		// Marks the first cut as current. axe1 later hands this over to test2, and axe2 hands it
		// to test3.
		GameManager.Instance.test1 = true;
	}
	
	void axeeffect(){
		// Runs after every return of the axe, not only the first, because axe1 and axe2 route
		// their return moves back here.
		GameObject.Find("axe").AddComponent<Drag>();
		iTween.ScaleTo(GameObject.Find("axe"), iTween.Hash("x", 0.9f, "y", 0.9f, "time", 0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	
	/// <summary>
	/// Moves the axe to the first cut in 0.1 s and starts axe1, whose opening 0.1 s wait matches
	/// that move.
	/// </summary>
	public void axeeffect2(){
		iTween.MoveTo(GameObject.Find("axe"), iTween.Hash("x", -2.713784f, "y", 0.4374091f,"time", 0.1f,"delay", 0f,"easeType", iTween.EaseType.linear));
		StartCoroutine(axe1());
	}
	
	/// <summary>
	/// Chop sequence: after 1.5 s of rocking, branch1 falls, the effects stop, the rotation is
	/// reset and the axe returns to rest. Another 0.7 s later, branch2's collider is enabled.
	/// </summary>
	IEnumerator axe1(){
		yield return new WaitForSeconds(0.1f);
		
		GameObject.Find("axesound").GetComponent<AudioSource>().Play();
		GameObject.Find("axeparticals").GetComponent<ParticleSystem>().Play();
		// Rocks the axe between its current angle and 23.1736 degrees every 0.15 s until the Stop
		// below.
		iTween.RotateTo(GameObject.Find("axe"), iTween.Hash("z", 23.1736f, "time", 0.15f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(1.5f);
		
		iTween.MoveTo(GameObject.Find("branch1"), iTween.Hash("x", -2.240703f, "y", -6.17f,"time", 0.8f,"delay", 0f,"easeType", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("branch1"), iTween.Hash("z", 37.2332f, "time", 0.5f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		GameObject.Find("axesound").GetComponent<AudioSource>().Stop();
		GameObject.Find("axeparticals").GetComponent<ParticleSystem>().Stop();
		iTween.Stop(GameObject.Find("axe"));
		// iTween.Stop leaves the rotation wherever the rocking had reached, so it is set back to
		// the resting 50.2026 degrees.
		GameObject.Find("axe").transform.localRotation = Quaternion.Euler(0, 0, 50.2026f);
		yield return new WaitForSeconds(0.5f);
		
		GameObject.Find("axesound").AddComponent<Drag>();
		iTween.MoveTo(GameObject.Find("axe"), iTween.Hash("x", -2.164693f, "y", -1.658739f,"time", 0.5f,"easeType", iTween.EaseType.easeOutBack, "oncomplete", "axeeffect", "oncompletetarget", gameObject));
		
		// The flags move from cut one to cut two before branch2's collider is enabled 0.7 s later.
		GameManager.Instance.test1 = false;
		GameManager.Instance.test2 = true;
		
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("branch2").GetComponent<BoxCollider2D>().enabled = true;
	}
	
	/// <summary>
	/// Same pattern as axeeffect2, this time for the second cut, and it drives axe2.
	/// </summary>
	public void axeeffect3(){
		iTween.MoveTo(GameObject.Find("axe"), iTween.Hash("x", 0.590147f, "y", 0.6095579f,"time", 0.1f,"delay", 0f,"easeType", iTween.EaseType.linear));
		StartCoroutine(axe2());
	}
	
	/// <summary>
	/// Same steps as axe1, but it drops branch2, hands the flag from test2 to test3 and then
	/// enables branch3's collider.
	/// </summary>
	IEnumerator axe2(){
		yield return new WaitForSeconds(0.1f);
		
		GameObject.Find("axesound").GetComponent<AudioSource>().Play();
		GameObject.Find("axeparticals").GetComponent<ParticleSystem>().Play();
		iTween.RotateTo(GameObject.Find("axe"), iTween.Hash("z", 23.1736f, "time", 0.15, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(1.5f);
		
		iTween.MoveTo(GameObject.Find("branch2"), iTween.Hash("x", 1.666082f, "y", -5.61f,"time", 0.8f,"delay", 0f,"easeType", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("branch2"), iTween.Hash("z", -41.0611f, "time", 0.5f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		GameObject.Find("axesound").GetComponent<AudioSource>().Stop();
		GameObject.Find("axeparticals").GetComponent<ParticleSystem>().Stop();
		iTween.Stop(GameObject.Find("axe"));
		GameObject.Find("axe").transform.localRotation = Quaternion.Euler(0, 0, 50.2026f);
		yield return new WaitForSeconds(0.5f);
		
		iTween.MoveTo(GameObject.Find("axe"), iTween.Hash("x", -2.164693f, "y", -1.658739f,"time", 0.5f,"easeType", iTween.EaseType.easeOutBack, "oncomplete", "axeeffect", "oncompletetarget", gameObject));
		
		GameManager.Instance.test2 = false;
		GameManager.Instance.test3 = true;
		
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("branch3").GetComponent<BoxCollider2D>().enabled = true;
	}
	
	/// <summary>
	/// Third and last cut; it drives axe3.
	/// </summary>
	public void axeeffect4(){
		iTween.MoveTo(GameObject.Find("axe"), iTween.Hash("x", 0.590147f, "y", -0.77f,"time", 0.1f,"delay", 0f,"easeType", iTween.EaseType.linear));
		StartCoroutine(axe3());
	}
	
	/// <summary>
	/// Unlike the earlier cuts, it sets no flag and sends the axe off to x -8.13 with an ease-in,
	/// ending in axeeffect5 instead of axeeffect.
	/// </summary>
	IEnumerator axe3(){
		yield return new WaitForSeconds(0.1f);
		
		GameObject.Find("axesound").GetComponent<AudioSource>().Play();
		GameObject.Find("axeparticals").GetComponent<ParticleSystem>().Play();
		iTween.RotateTo(GameObject.Find("axe"), iTween.Hash("z", 23.1736f, "time", 0.15f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(1.5f);
		
		iTween.MoveTo(GameObject.Find("branch3"), iTween.Hash("x", 1.666082f, "y", -5.61f,"time", 0.8f,"delay", 0f,"easeType", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("branch3"), iTween.Hash("z", -41.0611f, "time", 0.5f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		GameObject.Find("axesound").GetComponent<AudioSource>().Stop();
		GameObject.Find("axeparticals").GetComponent<ParticleSystem>().Stop();
		iTween.Stop(GameObject.Find("axe"));
		GameObject.Find("axe").transform.localRotation = Quaternion.Euler(0, 0, 50.2026f);
		yield return new WaitForSeconds(0.5f);
		
		iTween.MoveTo(GameObject.Find("axe"), iTween.Hash("x", -8.13f, "y", -0.77f,"time", 0.5f,"easeType", iTween.EaseType.easeInBack, "oncomplete", "axeeffect5", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Ends the axe step and opens the chainsaw step.
	/// </summary>
	void axeeffect5(){
		task();
		GameObject.Find("chainsawbtn").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("chainsawbtn"), iTween.Hash("x", 0.9f, "y", 0.9f, "time", 0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	
	void chainsawBTN(){
		GameObject.Find("chainsawbtn").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(GameObject.Find("chainsawbtn"));
		GameObject.Find("chainsawbtn").transform.localScale = new Vector3(0.8f, 0.8f, 1f);
		iTween.MoveTo(GameObject.Find("chainsaw"), iTween.Hash("x", 1.846028f, "y", -1.337733f,"delay", 0.0f, "time", 0.5f,"easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "chainsaweffect", "oncompletetarget", gameObject));
	}
	
	void chainsaweffect(){
		GameObject.Find("chainsaw").AddComponent<Drag>();
		// The chainsaw pulses toward 0.65 instead of the 0.9 used for the other tools.
		iTween.ScaleTo(GameObject.Find("chainsaw"), iTween.Hash("x", 0.65f, "y", 0.65f, "time", 0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	
	/// <summary>
	/// Ends the chainsaw step. Particles, animation and sound stop at once, and after a 0.5 s delay
	/// the saw leaves to x -8.13 and chainsaweffect3 fires.
	/// </summary>
	public void chainsaweffect2(){
		GameObject.Find("arrow2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find("chainsaw"), iTween.Hash("x", -8.13f, "y", -0.77f,"time", 0.5f,"delay", 0.5f,"easeType", iTween.EaseType.easeInBack, "oncomplete", "chainsaweffect3", "oncompletetarget", gameObject));
		
		GameObject.Find("woody").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("chainsaw").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("chainsound").GetComponent<AudioSource>().Stop();
	}
	
	void chainsaweffect3(){
		task();
		GameObject.Find("woodtoolbtn").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("woodtoolbtn"), iTween.Hash("x", 0.9f, "y", 0.9f, "time", 0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	
	void woodtoolBTN(){
		GameObject.Find("woodtoolbtn").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(GameObject.Find("woodtoolbtn"));
		GameObject.Find("woodtoolbtn").transform.localScale = new Vector3(0.8f, 0.8f, 1f);
		iTween.MoveTo(GameObject.Find("woodtool"), iTween.Hash("x", 2.167537f, "y", -1.792296f,"delay", 0.0f, "time", 0.5f,"easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "woodtooleffect", "oncompletetarget", gameObject));
	}
	
	void woodtooleffect(){
		GameObject.Find("woodtool").AddComponent<Drag>();
		// The wood tool pulses toward 0.75.
		iTween.ScaleTo(GameObject.Find("woodtool"), iTween.Hash("x", 0.75f, "y", 0.75f, "time", 0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	
	/// <summary>
	/// Hides the arrow2 and hammer sprites and, after 0.8 s, sends the wood tool off so that
	/// woodtooleffect3 fires.
	/// </summary>
	public void woodtooleffect2(){
		GameObject.Find("arrow2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("hammer").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find("woodtool"), iTween.Hash("x", -8.13f, "y", -0.77f,"time", 0.5f,"delay", 0.8f,"easeType", iTween.EaseType.easeInBack, "oncomplete", "woodtooleffect3", "oncompletetarget", gameObject));
	}
	
	void woodtooleffect3(){
		task();
		// This is the last step, so instead of another tool button the next-scene button slides
		// into view.
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 2.32f, "y", 3.24f,"delay", 0.0f, "time", 0.5f,"easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
	}
	
	void backBTN(){
		 // Loads scene index 1 of the build order, whatever scene is current.
		 Application.LoadLevel (1);
		 GameManager.Instance.test1 = true;
	}
	
	void NextBTN(){
		// Loads the scene that follows this one in build order.
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	
	/// <summary>
	/// Shared reward for finishing a step: a particle burst plus a sound.
	/// </summary>
	void task(){
		GameObject.Find("taskparticals").GetComponent<ParticleSystem>().Play();
		GameObject.Find("welldone").GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
