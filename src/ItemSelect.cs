/*
 * Runs a one-at-a-time item selection screen. On start, twelve item buttons slide into two columns
 * with staggered delays, and a coroutine keeps flashing a "blink" object. When the last slide-in
 * finishes, item1 becomes clickable. From then on each btnItemN handler switches off its own
 * button, pops up a matching scene object, moves a "stars" particle burst onto it, and switches on
 * the next button, so the items must be picked in order. btnItem12 instead slides in a "next"
 * button, and nextbtn loads another scene. Every object is looked up by name with GameObject.Find
 * at each use, so the scene must hold objects with exactly these names.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Keeps no fields: all progress lives in the scene itself, in which tk2dButton components are
/// enabled and which buttons carry a ScaleBtnEffect.
/// </summary>
public class ItemSelect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Started by string name, so blinks can restart itself the same way and can be stopped
		// with StopCoroutine("blinks").
		StartCoroutine("blinks");
		// Each item moves only along local x to its resting column over 0.3s, with easeOutBack
		// overshooting slightly before settling. Delays rise by 0.2s per row, so item1 lands at
		// 0.2 + 0.3 = 0.5s and item6 at 1.2 + 0.3 = 1.5s.
		iTween.MoveTo(GameObject.Find("item1"), iTween.Hash("x", -1.176894f, "delay", .2f, "time", .3f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));	
		iTween.MoveTo(GameObject.Find("item2"), iTween.Hash("x", -1.221985f, "delay", .4f, "time", .3f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find("item3"), iTween.Hash("x", -1.228426f, "delay", .6f, "time", .3f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find("item4"), iTween.Hash("x", -1.228426f, "delay", .8f, "time", .3f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find("item5"), iTween.Hash("x", -1.196218f, "delay", 1f, "time", .3f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find("item6"), iTween.Hash("x", -1.176894f, "delay", 1.2f, "time", .3f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		// Items 7 to 12 form the right-hand column and reuse the same 0.2s to 1.2s delays, so each
		// arrives together with its left-hand partner.
		iTween.MoveTo(GameObject.Find("item7"), iTween.Hash("x", 1.087342f, "delay", .2f, "time", .3f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find("item8"), iTween.Hash("x", 1.087342f, "delay", .4f, "time", .3f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find("item9"), iTween.Hash("x", 1.087342f, "delay", .6f, "time", .3f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find("item10"), iTween.Hash("x", 1.087342f, "delay", .8f, "time", .3f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find("item11"), iTween.Hash("x", 1.087342f, "delay", 1f, "time", .3f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		// Only this tween has an oncomplete, so soundeffect1 runs once, at about 1.5s, when the
		// last row has landed. Changing this item's delay or time moves the moment item1 becomes
		// clickable.
		iTween.MoveTo(GameObject.Find("item12"), iTween.Hash("x", 1.12f, "delay", 1.2f, "time", .3f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete","soundeffect1", "oncompletetarget", gameObject));
		
		
	}

	/// <summary>
	/// Template for all twelve handlers: settle this button, reveal its object, hand control to the
	/// next button, then fire the stars on the revealed object.
	/// </summary>
	void btnItem1 () {
		
		// Stops every iTween on item1, including its slide-in if it is tapped early, so the later
		// scale reset is not overwritten by a running tween.
		iTween.Stop(GameObject.Find("item1"));
		// Removes the ScaleBtnEffect that soundeffect1 added. The next line then puts the scale
		// back to 1; the Vector2 converts to a Vector3 whose z is 0.
		Destroy(GameObject.Find("item1").GetComponent<ScaleBtnEffect>());
		GameObject.Find("item1").transform.localScale = new Vector2(1, 1);
		// Switching the button off right away keeps a second tap from revealing the chicken twice
		// or adding a second ScaleBtnEffect to item2.
		GameObject.Find("item1").GetComponent<tk2dButton>().enabled  = false;
		// The chicken grows to scale 1 on x and y after 0.1s, taking 0.5s with an elastic
		// overshoot, and then iTween sends "soundeffect" to this object.
		iTween.ScaleTo(GameObject.Find("chicken"), iTween.Hash("x", 1f, "y", 1f ,"delay", .1f ,"time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.none, "oncomplete", "soundeffect", "oncompletetarget", gameObject ));
		// Arms only the next button in the chain; btnItem2 removes this ScaleBtnEffect again when
		// item2 is pressed.
		GameObject.Find("item2").GetComponent<tk2dButton>().enabled  = true;
		GameObject.Find("item2").AddComponent<ScaleBtnEffect>();
		// Copies the local position, so the burst lands on the chicken only if stars and chicken
		// share the same parent space.
		GameObject.Find("stars").transform.localPosition = GameObject.Find("chicken").transform.localPosition;
		GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
		
	}
	/// <summary>
	/// Same steps as btnItem1: item2 reveals salt and arms item3.
	/// </summary>
	void btnItem2 () {
		
		iTween.Stop(GameObject.Find("item2"));
		Destroy(GameObject.Find("item2").GetComponent<ScaleBtnEffect>());
		GameObject.Find("item2").transform.localScale = new Vector2(1, 1);
		GameObject.Find("item2").GetComponent<tk2dButton>().enabled  = false;
		iTween.ScaleTo(GameObject.Find("salt"), iTween.Hash("x", 1f, "y", 1f ,"delay", .1f ,"time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.none, "oncomplete", "soundeffect", "oncompletetarget", gameObject ));
		GameObject.Find("item3").GetComponent<tk2dButton>().enabled  = true;
		GameObject.Find("item3").AddComponent<ScaleBtnEffect>();
		GameObject.Find("stars").transform.localPosition = GameObject.Find("salt").transform.localPosition;
		GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
		
	}
	/// <summary>
	/// item3 reveals oil and arms item4.
	/// </summary>
	void btnItem3 () {
		
		iTween.Stop(GameObject.Find("item3"));
		Destroy(GameObject.Find("item3").GetComponent<ScaleBtnEffect>());
		GameObject.Find("item3").transform.localScale = new Vector2(1, 1);
		GameObject.Find("item3").GetComponent<tk2dButton>().enabled  = false;
		iTween.ScaleTo(GameObject.Find("oil"), iTween.Hash("x", 1f, "y", 1f ,"delay", .1f ,"time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.none, "oncomplete", "soundeffect", "oncompletetarget", gameObject ));
		GameObject.Find("item4").GetComponent<tk2dButton>().enabled  = true;
		GameObject.Find("item4").AddComponent<ScaleBtnEffect>();
		GameObject.Find("stars").transform.localPosition = GameObject.Find("oil").transform.localPosition;
		GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
		
	}
	/// <summary>
	/// item4 reveals onion and arms item5.
	/// </summary>
	void btnItem4 () {
		
		iTween.Stop(GameObject.Find("item4"));
		Destroy(GameObject.Find("item4").GetComponent<ScaleBtnEffect>());
		GameObject.Find("item4").transform.localScale = new Vector2(1, 1);
		GameObject.Find("item4").GetComponent<tk2dButton>().enabled  = false;
		iTween.ScaleTo(GameObject.Find("onion"), iTween.Hash("x", 1f, "y", 1f ,"delay", .1f ,"time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.none , "oncomplete", "soundeffect", "oncompletetarget", gameObject));
		GameObject.Find("item5").GetComponent<tk2dButton>().enabled  = true;
		GameObject.Find("item5").AddComponent<ScaleBtnEffect>();
		GameObject.Find("stars").transform.localPosition = GameObject.Find("onion").transform.localPosition;
		GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
		
	}
	/// <summary>
	/// item5 reveals garlic and arms item6, the last button of the left column.
	/// </summary>
	void btnItem5 () {
		
		iTween.Stop(GameObject.Find("item5"));
		Destroy(GameObject.Find("item5").GetComponent<ScaleBtnEffect>());
		GameObject.Find("item5").transform.localScale = new Vector2(1, 1);
		GameObject.Find("item5").GetComponent<tk2dButton>().enabled  = false;
		iTween.ScaleTo(GameObject.Find("garlic"), iTween.Hash("x", 1f, "y", 1f ,"delay", .1f ,"time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.none, "oncomplete", "soundeffect", "oncompletetarget", gameObject ));
		GameObject.Find("item6").GetComponent<tk2dButton>().enabled  = true;
		GameObject.Find("item6").AddComponent<ScaleBtnEffect>();
		GameObject.Find("stars").transform.localPosition = GameObject.Find("garlic").transform.localPosition;
		GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
		
	}
	/// <summary>
	/// item6 reveals ginger and passes control across to item7, at the top of the right column.
	/// </summary>
	void btnItem6 () {
		
		iTween.Stop(GameObject.Find("item6"));
		Destroy(GameObject.Find("item6").GetComponent<ScaleBtnEffect>());
		GameObject.Find("item6").transform.localScale = new Vector2(1, 1);
		GameObject.Find("item6").GetComponent<tk2dButton>().enabled  = false;
		iTween.ScaleTo(GameObject.Find("ginger"), iTween.Hash("x", 1f, "y", 1f ,"delay", .1f ,"time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.none, "oncomplete", "soundeffect", "oncompletetarget", gameObject ));
		GameObject.Find("item7").GetComponent<tk2dButton>().enabled  = true;
		GameObject.Find("item7").AddComponent<ScaleBtnEffect>();
		GameObject.Find("stars").transform.localPosition = GameObject.Find("ginger").transform.localPosition;
		GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
		
	}
	/// <summary>
	/// item7 reveals currypowder and arms item8.
	/// </summary>
	void btnItem7 () {
		
		iTween.Stop(GameObject.Find("item7"));
		Destroy(GameObject.Find("item7").GetComponent<ScaleBtnEffect>());
		GameObject.Find("item7").transform.localScale = new Vector2(1, 1);
		GameObject.Find("item7").GetComponent<tk2dButton>().enabled  = false;
		iTween.ScaleTo(GameObject.Find("currypowder"), iTween.Hash("x", 1f, "y", 1f ,"delay", .1f ,"time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.none, "oncomplete", "soundeffect", "oncompletetarget", gameObject ));
		GameObject.Find("item8").GetComponent<tk2dButton>().enabled  = true;
		GameObject.Find("item8").AddComponent<ScaleBtnEffect>();
		GameObject.Find("stars").transform.localPosition = GameObject.Find("currypowder").transform.localPosition;
		GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
		
	}
	/// <summary>
	/// item8 reveals yogurt and arms item9.
	/// </summary>
	void btnItem8 () {
		
		iTween.Stop(GameObject.Find("item8"));
		Destroy(GameObject.Find("item8").GetComponent<ScaleBtnEffect>());
		GameObject.Find("item8").transform.localScale = new Vector2(1, 1);
		GameObject.Find("item8").GetComponent<tk2dButton>().enabled  = false;
		iTween.ScaleTo(GameObject.Find("yogurt"), iTween.Hash("x", 1f, "y", 1f ,"delay", .1f ,"time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.none, "oncomplete", "soundeffect", "oncompletetarget", gameObject ));
		GameObject.Find("item9").GetComponent<tk2dButton>().enabled  = true;
		GameObject.Find("item9").AddComponent<ScaleBtnEffect>();
		GameObject.Find("stars").transform.localPosition = GameObject.Find("yogurt").transform.localPosition;
		GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
		
	}
	/// <summary>
	/// item9 reveals chillipeppar and arms item10.
	/// </summary>
	void btnItem9 () {
		
		iTween.Stop(GameObject.Find("item9"));
		Destroy(GameObject.Find("item9").GetComponent<ScaleBtnEffect>());
		GameObject.Find("item9").transform.localScale = new Vector2(1, 1);
		GameObject.Find("item9").GetComponent<tk2dButton>().enabled  = false;
		iTween.ScaleTo(GameObject.Find("chillipeppar"), iTween.Hash("x", 1f, "y", 1f ,"delay", .1f ,"time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.none, "oncomplete", "soundeffect", "oncompletetarget", gameObject ));
		GameObject.Find("item10").GetComponent<tk2dButton>().enabled  = true;
		GameObject.Find("item10").AddComponent<ScaleBtnEffect>();
		GameObject.Find("stars").transform.localPosition = GameObject.Find("chillipeppar").transform.localPosition;
		GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
		
	}
	
	/// <summary>
	/// item10 reveals water and arms item11.
	/// </summary>
	void btnItem10 () {
		
		iTween.Stop(GameObject.Find("item10"));
		Destroy(GameObject.Find("item10").GetComponent<ScaleBtnEffect>());
		GameObject.Find("item10").transform.localScale = new Vector2(1, 1);
		GameObject.Find("item10").GetComponent<tk2dButton>().enabled  = false;
		iTween.ScaleTo(GameObject.Find("water"), iTween.Hash("x", 1f, "y", 1f ,"delay", .1f ,"time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.none, "oncomplete", "soundeffect", "oncompletetarget", gameObject ));
		GameObject.Find("item11").GetComponent<tk2dButton>().enabled  = true;
		GameObject.Find("item11").AddComponent<ScaleBtnEffect>();
		GameObject.Find("stars").transform.localPosition = GameObject.Find("water").transform.localPosition;
		GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
		
	}
	/// <summary>
	/// item11 reveals tomato and arms item12.
	/// </summary>
	void btnItem11 () {
		
		iTween.Stop(GameObject.Find("item11"));
		Destroy(GameObject.Find("item11").GetComponent<ScaleBtnEffect>());
		GameObject.Find("item11").transform.localScale = new Vector2(1, 1);
		GameObject.Find("item11").GetComponent<tk2dButton>().enabled  = false;
		iTween.ScaleTo(GameObject.Find("tomato"), iTween.Hash("x", 1f, "y", 1f ,"delay", .1f ,"time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.none, "oncomplete", "soundeffect", "oncompletetarget", gameObject ));
		GameObject.Find("item12").GetComponent<tk2dButton>().enabled  = true;
		GameObject.Find("item12").AddComponent<ScaleBtnEffect>();
		GameObject.Find("stars").transform.localPosition = GameObject.Find("tomato").transform.localPosition;
		GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
		
	}
	/// <summary>
	/// Last link in the chain: it enables no further item button.
	/// </summary>
	void btnItem12 () {
		
		iTween.Stop(GameObject.Find("item12"));
		Destroy(GameObject.Find("item12").GetComponent<ScaleBtnEffect>());
		GameObject.Find("item12").transform.localScale = new Vector2(1, 1);
		GameObject.Find("item12").GetComponent<tk2dButton>().enabled  = false;
		// Ends with next1 instead of soundeffect, so the "next" button starts sliding in only once
		// spices has finished growing, about 0.6s after the tap.
		iTween.ScaleTo(GameObject.Find("spices"), iTween.Hash("x", 1f, "y", 1f ,"delay", .1f ,"time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.none, "oncomplete", "next1", "oncompletetarget", gameObject));
		GameObject.Find("stars").transform.localPosition = GameObject.Find("spices").transform.localPosition;
		GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
		
	}
	
	/// <summary>
	/// Called by item12's slide-in tween. Until this runs, nothing here enables item1, so the chain
	/// cannot start while items are still moving.
	/// </summary>
	void soundeffect1() {
	// The bell is played from the AudioSource on the "bellsound" object.
	GameObject.Find("bellsound").GetComponent<AudioSource>().Play();	
	GameObject.Find("item1").GetComponent<tk2dButton>().enabled  = true;
	GameObject.Find("item1").AddComponent<ScaleBtnEffect>();
	}

	void next1 () {
	// Slides "next" to local x 4.195 over 0.5s with no delay, then calls nexteffect.
	iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 4.195f, "delay", 0f, "time", .5f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "nexteffect", "oncompletetarget", gameObject));
	}

	void nexteffect () {
	// The button is enabled only after its slide finishes, so it cannot be pressed while moving.
	// PlayButtonTween is added at the same moment.
	GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;	
	GameObject.Find("next").AddComponent<PlayButtonTween>();
	}
	
	void nextbtn () {
		// Loads the scene by build index 2, so reordering the scenes in the build settings changes
		// where this goes.
		Application.LoadLevel(2);
	}
	
	void Update () {
	}
	
	/// <summary>
	/// One cycle lasts 2.1s: 1.8s hidden, then 0.3s shown, then hidden again. Scale (1,1) shows the
	/// object and (0,0) collapses it. Each run starts a fresh copy of itself as its last step and
	/// then ends, so only one copy runs at a time.
	/// </summary>
	IEnumerator blinks () {
		yield return new WaitForSeconds(1.8f);
		GameObject.Find("blink").transform.localScale = new Vector2(1, 1);
		yield return new WaitForSeconds(.3f);
		GameObject.Find("blink").transform.localScale = new Vector2(0, 0);
		// The restart is the only thing that repeats the blink. Removing it leaves a single flash,
		// about 1.8s after Start.
		StartCoroutine("blinks");
	}
}
