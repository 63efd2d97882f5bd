/*
 * Runs one cooking scene as a long chain of timed stages. Each stage animates scene objects looked
 * up by name with GameObject.Find, then hands off to the next stage through an iTween oncomplete
 * callback, an Invoke delay or a coroutine. The coroutines items, items2, items3 and items4 drop
 * ingredient buttons into view or run the final cooking wait. The many small methods each play one
 * step: stove, oil, four cut ingredients, blending, chicken, three spices, yogurt, curry powder,
 * water, garnish and finally loading scene index 3. The class's own mutable state is four int
 * counters, which choose the branch a reused method takes on its first, second or later call.
 * Stages unlock one another by enabling buttons and adding Drag components, so the order is fixed
 * by what each step switches on.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Every iTween Hash here passes gameObject as oncompletetarget and names its callback as a string,
/// and Invoke and StartCoroutine are also called by name. Renaming any method or moving this
/// component to another object breaks the chain, because only the strings link the steps.
/// </summary>
public class KitchenScene : MonoBehaviour
{
	/// <summary>
	/// Assigned in the Inspector. The first stoveBtn call activates it and the second deactivates
	/// it, and nothing else toggles it.
	/// </summary>
	public GameObject fireparticals;
	/// <summary>
	/// Assigned in the Inspector and never reassigned. task plays the ParticleSystem on it, so the
	/// object must carry one, and task2 deactivates the whole object.
	/// </summary>
	public GameObject taskparticals;
	/// <summary>
	/// Counts knife sequences: knifebtn raises it, and knifecut7 and nextitem1 read it. 1 means
	/// onion, 2 ginger, 3 tomato and 4 garlic. nextitem1 reads it 1.2 s after knifecut7, so the
	/// value must not change in between.
	/// </summary>
	int knifecounter;
	/// <summary>
	/// Raised only by poteffect4. mixerbtn starts blending when it reads 1 and stops blending when
	/// it reads 2.
	/// </summary>
	int mixercounter;
	/// <summary>
	/// Raised by spooneffect, where 1 is the salt stir, 2 the chilli stir and 3 the spice stir.
	/// decorateeffect puts it back to 0.
	/// </summary>
	int spooncounter;
	/// <summary>
	/// Raised by stoveBtn: 1 lights the stove and 2 turns it off.
	/// </summary>
	int stovecounter; 
	// Use this for initialization
	void Start ()
	{
		// StartCoroutine runs items only up to its first yield, a 0.3 s wait. The counter resets
		// below therefore happen before anything reads them. As int fields they already start at
		// 0.
		StartCoroutine("items");
		knifecounter = 0;
		mixercounter = 0;
		spooncounter = 0;
		stovecounter = 0;
	}
	
	/// <summary>
	/// Drops ten ingredient buttons in turn. Each round waits 0.3 s, starts a 0.8 s bounce to a
	/// fixed y, then plays the "21" AudioSource 0.15 s later so the sound falls inside the bounce.
	/// Ten rounds of 0.45 s plus the closing 1.2 s wait show the stove prompt about 4.5 + 1.2 = 5.7
	/// s after Start.
	/// </summary>
	IEnumerator items ()
	{
		yield return new WaitForSeconds (0.3f);
		// Only y is in the Hash, so iTween leaves x and z where they are. Without islocal the
		// target is a world position, and LoopType none makes it move once.
		iTween.MoveTo (GameObject.Find ("gingerbtn"), iTween.Hash ("y", 0.2172822f, "delay", 0f, "time", 0.8f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.none));
		yield return new WaitForSeconds (0.15f);
		// The AudioSource is looked up again on every round rather than cached, so the object
		// named "21" must still exist and be active each time.
		GameObject.Find ("21").GetComponent<AudioSource> ().Play ();
		
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("onionbtn"), iTween.Hash ("y", 0.2172822f, "delay", 0f, "time", 0.8f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.none));
		yield return new WaitForSeconds (0.15f);
		GameObject.Find ("21").GetComponent<AudioSource> ().Play ();
		
		
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("yogurtbtn"), iTween.Hash ("y", 1.467282f, "delay", 0f, "time", 0.8f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.none));
		yield return new WaitForSeconds (0.15f);
		GameObject.Find ("21").GetComponent<AudioSource> ().Play ();
		
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("tomatobtn"), iTween.Hash ("y", 0.2172822f, "delay", 0f, "time", 0.8f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.none));
		yield return new WaitForSeconds (0.15f);
		GameObject.Find ("21").GetComponent<AudioSource> ().Play ();
		
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("garlicbtn"), iTween.Hash ("y", 0.2172822f, "delay", 0f, "time", 0.8f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.none));
		yield return new WaitForSeconds (0.15f);
		GameObject.Find ("21").GetComponent<AudioSource> ().Play ();
		
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("spicesbtn"), iTween.Hash ("y", 1.601555f, "delay", 0f, "time", 0.8f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.none));
		yield return new WaitForSeconds (0.15f);
		GameObject.Find ("21").GetComponent<AudioSource> ().Play ();
		
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("chillipepparbtn"), iTween.Hash ("y", 1.601555f, "delay", 0f, "time", 0.8f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.none));
		yield return new WaitForSeconds (0.15f);
		GameObject.Find ("21").GetComponent<AudioSource> ().Play ();
		
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("saltbtn"), iTween.Hash ("y", 1.601555f, "delay", 0f, "time", 0.8f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.none));
		yield return new WaitForSeconds (0.15f);
		GameObject.Find ("21").GetComponent<AudioSource> ().Play ();
		
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("currypowderbtn"), iTween.Hash ("y", 1.439282f, "delay", 0f, "time", 0.8f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.none));
		yield return new WaitForSeconds (0.15f);
		GameObject.Find ("21").GetComponent<AudioSource> ().Play ();
		
		yield return new WaitForSeconds (0.3f);
		// Oil is the last to drop but the first used: stoveeffect enables and pulses it after the
		// stove is lit.
		iTween.MoveTo (GameObject.Find ("oilbtn"), iTween.Hash ("y", -1.567706f, "delay", 0f, "time", 0.8f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.none));
		yield return new WaitForSeconds (0.15f);
		GameObject.Find ("21").GetComponent<AudioSource> ().Play ();
		
		// 0.15 s has already passed since the oil bounce began, so this 1.2 s wait makes 1.35 s in
		// all, longer than the 0.8 s bounce. The prompt therefore appears after every button has
		// settled.
		yield return new WaitForSeconds (1.2f);
		// A white colour with alpha 1 makes arrow1 visible. stoveBtn sets its alpha back to 0 in
		// both branches.
		GameObject.Find ("arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		// The stove button is turned on here and again only at the end of items4, once per stove
		// stage.
		GameObject.Find ("stovebtn").GetComponent<tk2dButton> ().enabled = true;
	}
	
	
	/// <summary>
	/// One-button version of the drop, for the chicken, started by mixereffect6. mixereffect7 runs
	/// 0.8 s after that start. At that moment the 0.3 s wait is over and the 0.8 s bounce is only
	/// half done, so the Drag and pulse are added while the button is still moving.
	/// </summary>
	IEnumerator items2 ()
	{
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("chickenbtn"), iTween.Hash ("y", -1.719643f, "delay", 0f, "time", 0.8f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.none));
		yield return new WaitForSeconds (0.15f);
		GameObject.Find ("21").GetComponent<AudioSource> ().Play ();
	}
	
	/// <summary>
	/// Water version of the drop, started by currypowdereffect3 alongside the pulse set up there.
	/// </summary>
	IEnumerator items3 ()
	{
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("waterbtn"), iTween.Hash ("y", -1.489393f, "delay", 0f, "time", 0.8f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.none));
		yield return new WaitForSeconds (0.15f);
		GameObject.Find ("21").GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// Branches on how many times it has run. The first call lights the stove and the second turns
	/// it off. Any later call only raises stovecounter, since no branch matches 3 or more.
	/// </summary>
	void stoveBtn ()
	{
		stovecounter++;
		if (stovecounter == 1) {
			fireparticals.SetActive (true);
			
			// stovebtn's z rotation is set to 0 here and to 90 in the second branch, so its angle
			// tracks the stove state.
			GameObject.Find ("stovebtn").transform.localRotation = Quaternion.Euler (0, 0, 0);
			
			GameObject.Find ("arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			
			// The button disables itself, so it cannot fire again until items4 re-enables it at
			// the end of cooking.
			GameObject.Find ("stovebtn").GetComponent<tk2dButton> ().enabled = false;
			// Timing from this call: currypot slides in from 1.5 s to 2.3 s. The bell sounds at
			// 1.7 s, during the slide. stoveeffect enables the oil at 2.1 s, while the pot is
			// still easing out.
			iTween.MoveTo (GameObject.Find ("currypot"), iTween.Hash ("x", -1.963513f, "delay", 1.5f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
			Invoke ("bellsound", 1.7f);
			Invoke ("stoveeffect", 2.1f);
		}
		
		// Reached only after items4 has finished the cooking wait and re-enabled the stove button.
		if (stovecounter == 2) {
			fireparticals.SetActive (false);
			
			GameObject.Find ("stovebtn").transform.localRotation = Quaternion.Euler (0, 0, 90);
			
			GameObject.Find ("arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			
			GameObject.Find ("stovebtn").GetComponent<tk2dButton> ().enabled = false;
			// The spices button is enabled only here, so the spice stage cannot begin before the
			// stove is off.
			GameObject.Find ("spicesbtn").GetComponent<tk2dButton> ().enabled = true;
			
			
			// AddComponent attaches a new ScaleBtnEffect on each call rather than reusing one.
			GameObject.Find ("spicesbtn").AddComponent<ScaleBtnEffect> ();
			
			// The spoon goes back to local (1.63, -1.187), the same resting spot chickeneffect4
			// and spooneffect3 use. Cspooneffect3 had sent it off to x -12.01, so this is what
			// brings it back for the spice stir.
			iTween.MoveTo (GameObject.Find ("spoon"), iTween.Hash ("x", 1.63f, "y", -1.187f, "delay", 0.5f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
			
			// status3 becomes visible here. Dspooneffect4 hides it again after the spice stir.
			GameObject.Find ("status3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		}
	}
	
	/// <summary>
	/// Runs when decoratebtn1 finishes sliding in, started from Dspooneffect4. The pingPong scale
	/// pulse loops with no end of its own.
	/// </summary>
	void decorateeffect ()
	{
		GameObject.Find ("decoratebtn1").GetComponent<tk2dButton> ().enabled = true;
		
		iTween.ScaleTo (GameObject.Find ("decoratebtn1"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		
		// Resetting to 0 means a later spooneffect call would run the salt branch again rather
		// than do nothing.
		spooncounter = 0;
	}
	
	/// <summary>
	/// The button disables itself first, so a second call cannot start another move-and-callback
	/// chain while this one runs.
	/// </summary>
	void decoratebtn1 ()
	{
		GameObject.Find ("decoratebtn1").GetComponent<tk2dButton> ().enabled = false;
		
		// The shared stars effect is moved onto whichever button was used before it plays. The
		// same step appears in the oil, onion, ginger, tomato, garlic and water handlers.
		GameObject.Find ("stars").transform.localPosition = GameObject.Find ("decoratebtn1").transform.localPosition;
		
		GameObject.Find ("stars").GetComponent<ParticleSystem> ().Play ();
		
		GameObject.Find ("nice").GetComponent<AudioSource> ().Play ();
		
		// The local move takes 0.4 s and then calls decoratebtn1effect.
		iTween.MoveTo (GameObject.Find ("decoratebtn1"), iTween.Hash ("x", -1.249f, "y", 0.11f, "delay", 0f, "time", 0.4f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "decoratebtn1effect", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Timing from this call: the button tilts to 37.785 degrees from 0.2 s to 1.0 s. green1 moves
	/// from 0.8 s and arrives at 1.2 s, which fires decoratebtn1effect2. green1's own tilt runs
	/// from 0.9 s to 1.7 s, so it is still turning when that callback runs.
	/// </summary>
	void decoratebtn1effect ()
	{
		iTween.RotateTo (GameObject.Find ("decoratebtn1"), iTween.Hash ("z", 37.785f, "delay", 0.2f, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("green1"), iTween.Hash ("x", -0.785f, "y", -0.5f, "delay", 0.8f, "time", 0.4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "decoratebtn1effect2", "oncompletetarget", gameObject));
		
		iTween.RotateTo (GameObject.Find ("green1"), iTween.Hash ("z", 35.27f, "delay", 0.9f, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
	}

	/// <summary>
	/// Sends the first garnish button away and swaps the moved green1 for the greenchillilayer
	/// sprite. It then plays task and unlocks the second garnish. The rotation back starts at once,
	/// and the exit move waits 0.3 s.
	/// </summary>
	void decoratebtn1effect2 ()
	{
		iTween.RotateTo (GameObject.Find ("decoratebtn1"), iTween.Hash ("z", 0.0f, "delay", 0.0f, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		iTween.MoveTo (GameObject.Find ("decoratebtn1"), iTween.Hash ("x", -12.0f, "delay", 0.3f, "time", 0.4f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none));
		// Scaling to zero hides green1 but leaves it active, so GameObject.Find can still locate
		// it. SetActive(false) would make Find return null. The whole scene hides and shows items
		// this way.
		GameObject.Find ("green1").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("greenchillilayer").transform.localScale = new Vector2 (1, 1);
		task ();
		
		
		
		
		
		// decoratebtn2 is enabled only here, so the two garnishes always run in this order.
		GameObject.Find ("decoratebtn2").GetComponent<tk2dButton> ().enabled = true;
		
		iTween.ScaleTo (GameObject.Find ("decoratebtn2"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Mirror of decoratebtn1 for the second garnish. It uses the same stars, nice sound and local
	/// target (-1.249, 0.11).
	/// </summary>
	void decoratebtn2 ()
	{
		GameObject.Find ("decoratebtn2").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("stars").transform.localPosition = GameObject.Find ("decoratebtn2").transform.localPosition;
		
		GameObject.Find ("stars").GetComponent<ParticleSystem> ().Play ();
		
		GameObject.Find ("nice").GetComponent<AudioSource> ().Play ();
		
		// As with decoratebtn1, the 0.4 s move ends in the matching effect callback, here
		// decoratebtn2effect.
		iTween.MoveTo (GameObject.Find ("decoratebtn2"), iTween.Hash ("x", -1.249f, "y", 0.11f, "delay", 0f, "time", 0.4f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "decoratebtn2effect", "oncompletetarget", gameObject));
	}
	
	void decoratebtn2effect ()
	{
		// Same timing as decoratebtn1effect. green2's target y of -0.0175 differs from green1's
		// -0.5, so the two garnish sprites land in different places.
		iTween.RotateTo (GameObject.Find ("decoratebtn2"), iTween.Hash ("z", 37.785f, "delay", 0.2f, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("green2"), iTween.Hash ("x", -0.785f, "y", -0.0175f, "delay", 0.8f, "time", 0.4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "decoratebtn2effect2", "oncompletetarget", gameObject));
		
		iTween.RotateTo (GameObject.Find ("green2"), iTween.Hash ("z", 35.27f, "delay", 0.9f, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
	}
	
	/// <summary>
	/// The second garnish's decoratebtn1effect2: its exit move ends in nxtbtn.
	/// </summary>
	void decoratebtn2effect2 ()
	{
		iTween.RotateTo (GameObject.Find ("decoratebtn2"), iTween.Hash ("z", 0.0f, "delay", 0.0f, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		// The 0.4 s delay plus 0.4 s move means nxtbtn runs about 0.8 s after this method. This
		// exit is the only step that leads to the next-button sequence.
		iTween.MoveTo (GameObject.Find ("decoratebtn2"), iTween.Hash ("x", -12.0f, "delay", 0.4f, "time", 0.4f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "nxtbtn", "oncompletetarget", gameObject));
		GameObject.Find ("green2").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("dhaniyalayer").transform.localScale = new Vector2 (1, 1);
	}
	/// <summary>
	/// next slides to local x 4.195, with a 0.5 s delay and a 0.5 s move, so nexteffect runs about
	/// 1.0 s later. task plays immediately for the second garnish.
	/// </summary>
	void nxtbtn ()
	{
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 4.195f, "delay", 0.5f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "nexteffect", "oncompletetarget", gameObject));

		task ();
	}
	void nexteffect ()
	{ 
		// The next button is enabled only once it has arrived.
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
		// Each call adds another PlayButtonTween, so running nexteffect twice would stack two.
		GameObject.Find ("next").AddComponent<PlayButtonTween> ();
	}

	/// <summary>
	/// Application.LoadLevel(3) loads the scene at build index 3 in Build Settings. Objects of this
	/// scene are destroyed unless marked to persist, so their pending Invokes and tweens end with
	/// them.
	/// </summary>
	void nextbtn ()
	{
		
		Application.LoadLevel (3);
	}
	/// <summary>
	/// Invoked 2.1 s into the first stove call. This is where the oil button first becomes usable.
	/// </summary>
	void stoveeffect ()
	{
		iTween.ScaleTo (GameObject.Find ("oilbtn"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		
		GameObject.Find ("oilbtn").GetComponent<tk2dButton> ().enabled = true;
	}
	
	void bellsound ()
	{
		GameObject.Find ("bellsound").GetComponent<AudioSource> ().Play ();
	}
	
	void bottlesound ()
	{
		GameObject.Find ("bellsound").GetComponent<AudioSource> ().Play ();
	}
	
	/// <summary>
	/// Stars and oil slide work like the other ingredient buttons. The oil moves to world x 0.56,
	/// starting after 0.4 s and landing at 1.2 s, and then oileffect runs.
	/// </summary>
	void oilbtn ()
	{
		
		GameObject.Find ("stars").transform.localPosition = GameObject.Find ("oilbtn").transform.localPosition;
		
		GameObject.Find ("stars").GetComponent<ParticleSystem> ().Play ();
		
		
		iTween.MoveTo (GameObject.Find ("oil"), iTween.Hash ("x", 0.56f, "delay", 0.4f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "oileffect", "oncompletetarget", gameObject));
		
		// The button is destroyed after 0.36 s, before the 0.4 s slide delay ends, so it cannot be
		// reached again. Its pulse tween goes with it.
		Destroy (GameObject.Find ("oilbtn"), 0.36f);
	}
	
	/// <summary>
	/// Makes the oil bottle draggable once it has landed. oileffect2, the pouring step, is public
	/// and is not called from within this class.
	/// </summary>
	void oileffect ()
	{
		GameObject.Find ("oil").AddComponent<Drag> ();
		
		GameObject.Find ("oil").AddComponent<ScaleBtnEffect> ();
	}
	
	/// <summary>
	/// Snaps the bottle to one fixed local position, whatever spot it had reached, then runs the
	/// pour on fixed delays. Cap off from 1.0 s to 1.8 s, bottle sound at 1.2 s, tilt to -90 from
	/// 2.2 s to 3.0 s. Tilt back from 8.0 s, task at 9.8 s, bottle away from 10.0 s, and cutting
	/// board in from 10.5 s to 11.5 s.
	/// </summary>
	public void oileffect2 ()
	{
		GameObject.Find ("oil").transform.localPosition = new Vector2 (-3.085499f, 0.06299788f);
		
		iTween.MoveTo (GameObject.Find ("cap1"), iTween.Hash ("x", -35.61f, "delay", 1.0f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none));
		
		Invoke ("bottlesound", 1.2f);
		
		iTween.RotateTo (GameObject.Find ("oil"), iTween.Hash ("z", -90, "delay", 2.2f, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "oildrops", "oncompletetarget", gameObject));
		
		Invoke ("oildrops", 3);
		
		// This second RotateTo starts well after the first finishes at 3.0 s, so the two rotations
		// do not overlap.
		iTween.RotateTo (GameObject.Find ("oil"), iTween.Hash ("z", 0, "delay", 8.0f, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("oil"), iTween.Hash ("x", -10.41f, "delay", 10.0f, "time", 0.8f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none));
		
		Invoke ("task", 9.8f);
		
		// The cutting board's arrival is the only thing that calls onioneffect, which continues
		// the chain to the onion.
		iTween.MoveTo (GameObject.Find ("cuttingboard"), iTween.Hash ("x", 1.64f, "delay", 10.5f, "time", 1.0f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "onioneffect", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Starts the drops and their sound. layeroil grows to full size from 1.8 s to 3.8 s, and
	/// dropsstop at 4.4 s comes after the layer is full.
	/// </summary>
	void oildrops ()
	{
		GameObject.Find ("oildrops").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("oilsound").GetComponent<AudioSource> ().Play ();
		
		iTween.ScaleTo (GameObject.Find ("layeroil"), iTween.Hash ("x", 1, "y", 1, "delay", 1.8f, "time", 2.0f, "easetype", iTween.EaseType.linear));
		
		Invoke ("dropsstop", 4.4f);
	}
	
	void dropsstop ()
	{
		// The drops object is destroyed, not just stopped, so from then on
		// GameObject.Find("oildrops") returns null.
		Destroy (GameObject.Find ("oildrops"));
		GameObject.Find ("oilsound").GetComponent<AudioSource> ().Stop ();
	}
	
	/// <summary>
	/// Unlocks the onion button with an endless 1.1 scale pulse. The same enable-and-pulse pattern
	/// unlocks each later ingredient button.
	/// </summary>
	void onioneffect ()
	{
		GameObject.Find ("onionbtn").GetComponent<tk2dButton> ().enabled = true;
		
		iTween.ScaleTo (GameObject.Find ("onionbtn"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Same button pattern as oilbtn. Only the onion's arrival goes through onioneffect2, because
	/// the pot and knife still have to come in. Ginger, tomato and garlic go straight to
	/// knifeeffect.
	/// </summary>
	void onionbtn ()
	{
		
		GameObject.Find ("stars").transform.localPosition = GameObject.Find ("onionbtn").transform.localPosition;
		
		GameObject.Find ("stars").GetComponent<ParticleSystem> ().Play ();
		
		iTween.MoveTo (GameObject.Find ("onion"), iTween.Hash ("x", 1.595f, "delay", 0.4f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "onioneffect2", "oncompletetarget", gameObject));
		
		Destroy (GameObject.Find ("onionbtn"), 0.36f);
	}
	
	/// <summary>
	/// The pot slides to x 3.73 from 0.2 s. The knife arrives at x 0.32 between 0.9 s and 1.6 s,
	/// and then knifeeffect enables it.
	/// </summary>
	void onioneffect2 ()
	{
		
		iTween.MoveTo (GameObject.Find ("pot"), iTween.Hash ("x", 3.73f, "delay", 0.2f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("knife"), iTween.Hash ("x", 0.32f, "delay", 0.9f, "time", 0.7f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "knifeeffect", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Reached from onioneffect2 and from the ginger, tomato and garlic slides. It is the only
	/// place the knife button is switched on.
	/// </summary>
	void knifeeffect ()
	{
		GameObject.Find ("knife").GetComponent<tk2dButton> ().enabled = true;
		
		iTween.ScaleTo (GameObject.Find ("knife"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	
	/// <summary>
	/// Disabling the knife first stops knifecounter from rising twice during one cut. iTween.Stop
	/// ends the pulse but leaves the scale mid-pulse, so the scale is reset to 1 next. knifecounter
	/// rises exactly once per sequence.
	/// </summary>
	void knifebtn ()
	{
		
		GameObject.Find ("knife").GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("knife"));
		GameObject.Find ("knife").transform.localScale = new Vector2 (1, 1);
		knifecounter++;
		// The cut path uses world positions, since there is no islocal. The knife goes to A, then
		// down to B, up to C, down to D, back to A and down to B. Down strokes take 0.1 s and play
		// knifesound, making three strokes. In total that is 0.8+0.1+0.5+0.1+0.8+0.1 = 2.4 s
		// before knifecut7.
		iTween.MoveTo (GameObject.Find ("knife"), iTween.Hash ("x", 1.5891f, "y", -1.247946f, "delay", 0.3f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "knifecut2", "oncompletetarget", gameObject));
	}
	
	void knifecut2 ()
	{
		// First down stroke. The sound plays as the 0.1 s move starts.
		iTween.MoveTo (GameObject.Find ("knife"), iTween.Hash ("x", 1.043259f, "y", -1.935064f, "delay", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "knifecut3", "oncompletetarget", gameObject));
		
		GameObject.Find ("knifesound").GetComponent<AudioSource> ().Play ();
	}
	
	void knifecut3 ()
	{
		// The lift goes to a slightly different point from A, so the second stroke lands at D
		// rather than B.
		iTween.MoveTo (GameObject.Find ("knife"), iTween.Hash ("x", 1.826702f, "y", -1.26079f, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "knifecut4", "oncompletetarget", gameObject));
	}
	
	void knifecut4 ()
	{
		iTween.MoveTo (GameObject.Find ("knife"), iTween.Hash ("x", 1.235909f, "y", -1.954329f, "delay", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "knifecut5", "oncompletetarget", gameObject));
		
		GameObject.Find ("knifesound").GetComponent<AudioSource> ().Play ();
	}
	
	void knifecut5 ()
	{
		// Back to the starting point A with the same 0.3 s pause as the opening move.
		iTween.MoveTo (GameObject.Find ("knife"), iTween.Hash ("x", 1.5891f, "y", -1.247946f, "delay", 0.3f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "knifecut6", "oncompletetarget", gameObject));
	}
	
	void knifecut6 ()
	{
		iTween.MoveTo (GameObject.Find ("knife"), iTween.Hash ("x", 1.043259f, "y", -1.935064f, "delay", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "knifecut7", "oncompletetarget", gameObject));
		
		GameObject.Find ("knifesound").GetComponent<AudioSource> ().Play ();
	}
	
	/// <summary>
	/// Swaps the whole ingredient for its cut sprite by knifecounter. With a value outside 1 to 4
	/// nothing is swapped and nextitem1 is not scheduled, but task and the knife's return still
	/// run.
	/// </summary>
	void knifecut7 ()
	{
		if (knifecounter == 1) {
			GameObject.Find ("onion").transform.localScale = new Vector2 (0, 0);
			GameObject.Find ("onion2").transform.localScale = new Vector2 (1, 1);
			Invoke ("nextitem1", 1.2f);
		}
		if (knifecounter == 2) {
			GameObject.Find ("ginger").transform.localScale = new Vector2 (0, 0);
			GameObject.Find ("ginger2").transform.localScale = new Vector2 (1, 1);
			Invoke ("nextitem1", 1.2f);
		}
		if (knifecounter == 3) {
			GameObject.Find ("tomato").transform.localScale = new Vector2 (0, 0);
			GameObject.Find ("tomato2").transform.localScale = new Vector2 (1, 1);
			Invoke ("nextitem1", 1.2f);
		}
		if (knifecounter == 4) {
			//garlic
			GameObject.Find ("garlic").transform.localScale = new Vector2 (0, 0);
			GameObject.Find ("garlic2").transform.localScale = new Vector2 (1, 1);
			Invoke ("nextitem1", 1.2f);
		}
		
		task ();
		
		// The knife returns to x 0.32 with no callback. It stays disabled until the next
		// ingredient's slide ends in knifeeffect.
		iTween.MoveTo (GameObject.Find ("knife"), iTween.Hash ("x", 0.32f, "delay", 0.9f, "time", 0.7f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
	}
	
	/// <summary>
	/// Makes the cut piece draggable 1.2 s after knifecut7. It reads knifecounter again, which
	/// still holds the same value because the knife stays disabled in between.
	/// </summary>
	void nextitem1 ()
	{
		if (knifecounter == 1) {
			GameObject.Find ("onion2").AddComponent<Drag> ();
			GameObject.Find ("onion2").AddComponent<ScaleBtnEffect> ();
		}
		if (knifecounter == 2) {
			GameObject.Find ("ginger2").AddComponent<Drag> ();
			GameObject.Find ("ginger2").AddComponent<ScaleBtnEffect> ();
		}
		if (knifecounter == 3) {
			
			GameObject.Find ("tomato2").AddComponent<Drag> ();
			GameObject.Find ("tomato2").AddComponent<ScaleBtnEffect> ();
		}
		if (knifecounter == 4) {
			
			GameObject.Find ("garlic2").AddComponent<Drag> ();
			GameObject.Find ("garlic2").AddComponent<ScaleBtnEffect> ();
		}
	}
	
	/// <summary>
	/// Called from outside this class. It hides the cut onion, shows the onion piece, and unlocks
	/// ginger. The chain runs onion2 to ginger, ginger2 to tomato, tomato2 to garlic, and garlic2
	/// to the mixer.
	/// </summary>
	public void onion2Effect ()
	{
		GameObject.Find ("onion2").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("onionpiece").transform.localScale = new Vector2 (1, 1);
		GameObject.Find ("gingerbtn").GetComponent<tk2dButton> ().enabled = true;
		
		iTween.ScaleTo (GameObject.Find ("gingerbtn"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}



	/// <summary>
	/// Like onionbtn, except the slide ends in knifeeffect directly, since the pot and knife are
	/// already in place.
	/// </summary>
	void gingerbtn ()
	{
		
		GameObject.Find ("stars").transform.localPosition = GameObject.Find ("gingerbtn").transform.localPosition;
		
		GameObject.Find ("stars").GetComponent<ParticleSystem> ().Play ();
		
		iTween.MoveTo (GameObject.Find ("ginger"), iTween.Hash ("x", 1.595f, "delay", 0.4f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "knifeeffect", "oncompletetarget", gameObject));
		
		Destroy (GameObject.Find ("gingerbtn"), 0.36f);
	}
	
	/// <summary>
	/// Second link of the cut chain. Same swap as onion2Effect, then the tomato button is unlocked.
	/// </summary>
	public void ginger2Effect ()
	{
		GameObject.Find ("ginger2").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("gingerpiece").transform.localScale = new Vector2 (1, 1);
		GameObject.Find ("tomatobtn").GetComponent<tk2dButton> ().enabled = true;
		
		iTween.ScaleTo (GameObject.Find ("tomatobtn"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	
	/// <summary>
	/// Same as gingerbtn, for the tomato.
	/// </summary>
	void tomatobtn ()
	{
		
		GameObject.Find ("stars").transform.localPosition = GameObject.Find ("tomatobtn").transform.localPosition;
		
		GameObject.Find ("stars").GetComponent<ParticleSystem> ().Play ();
		
		iTween.MoveTo (GameObject.Find ("tomato"), iTween.Hash ("x", 1.595f, "delay", 0.4f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "knifeeffect", "oncompletetarget", gameObject));
		
		Destroy (GameObject.Find ("tomatobtn"), 0.36f);
	}
	
	/// <summary>
	/// Third link of the cut chain. It unlocks the garlic button.
	/// </summary>
	public void tomato2Effect ()
	{
		GameObject.Find ("tomato2").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("tomatopiece").transform.localScale = new Vector2 (1, 1);
		GameObject.Find ("garlicbtn").GetComponent<tk2dButton> ().enabled = true;
		
		iTween.ScaleTo (GameObject.Find ("garlicbtn"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	
	/// <summary>
	/// Same as gingerbtn, for the garlic. Its knife run makes knifecounter 4.
	/// </summary>
	void garlicbtn ()
	{
		
		GameObject.Find ("stars").transform.localPosition = GameObject.Find ("garlicbtn").transform.localPosition;
		
		GameObject.Find ("stars").GetComponent<ParticleSystem> ().Play ();
		
		iTween.MoveTo (GameObject.Find ("garlic"), iTween.Hash ("x", 1.595f, "delay", 0.4f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "knifeeffect", "oncompletetarget", gameObject));
		
		Destroy (GameObject.Find ("garlicbtn"), 0.36f);
	}
	
	/// <summary>
	/// Last cut piece. The knife leaves to x -7.18, and the mixer arrives between 1.2 s and 2.0 s,
	/// then garlic2Effect2 runs.
	/// </summary>
	public void garlic2Effect ()
	{
		GameObject.Find ("garlic2").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("garlicpiece").transform.localScale = new Vector2 (1, 1);
		
		iTween.MoveTo (GameObject.Find ("knife"), iTween.Hash ("x", -7.18f, "delay", 0.3f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("mixer"), iTween.Hash ("x", 1.27f, "delay", 1.2f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "garlic2Effect2", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Opens the mixer cap to local x -0.79 and makes the pot draggable with a pulse. It also shows
	/// status1, which the first mixerbtn call hides.
	/// </summary>
	void garlic2Effect2 ()
	{
		iTween.MoveTo (GameObject.Find ("mixercap"), iTween.Hash ("x", -0.79f, "delay", 0.3f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		
		GameObject.Find ("pot").AddComponent<Drag> ();
		
		iTween.ScaleTo (GameObject.Find ("pot"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		
		GameObject.Find ("status1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	/// <summary>
	/// Public entry for the pot step. It snaps the pot to a fixed local spot before tilting it to
	/// 47.801 degrees between 0.5 s and 1.3 s, then poteffect2 runs.
	/// </summary>
	public void poteffect ()
	{
		GameObject.Find ("pot").transform.localPosition = new Vector2 (2.040093f, -0.04143867f);
		
		
		
		iTween.RotateTo (GameObject.Find ("pot"), iTween.Hash ("z", 47.801f, "delay", 0.5f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "poteffect2", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Plays the three pieces particle systems and makes layerMix transparent. layerMix shrinks
	/// from 1.7 s to 3.7 s, and poteffect3 follows at 4.5 s, after the shrink.
	/// </summary>
	void poteffect2 ()
	{
		GameObject.Find ("items1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("items2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("items3").GetComponent<ParticleSystem> ().Play ();
		
		
		GameObject.Find ("layerMix").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		
		iTween.ScaleTo (GameObject.Find ("layerMix"), iTween.Hash ("x", 0, "y", 0, "delay", 1.7f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		Invoke ("poteffect3", 4.5f);
	}
	
	/// <summary>
	/// Hides the pieces, destroys the three particle objects, tilts the pot back and closes the
	/// mixer cap to local x -0.09. The pot leaves from 0.6 s to 1.4 s, and then poteffect4 runs.
	/// </summary>
	void poteffect3 ()
	{
		GameObject.Find ("pieces").transform.localScale = new Vector2 (0, 0);
		
		Destroy (GameObject.Find ("items1"));
		Destroy (GameObject.Find ("items2"));
		Destroy (GameObject.Find ("items3"));
		
		
		iTween.RotateTo (GameObject.Find ("pot"), iTween.Hash ("z", 0.0f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("mixercap"), iTween.Hash ("x", -0.09f, "delay", 0.4f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("pot"), iTween.Hash ("x", -12.32f, "delay", 0.6f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "poteffect4", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Reached twice. First from the pot's exit, which makes mixercounter 1. Then from the 4 s
	/// Invoke in mixerbtn, which makes it 2. Each time it shows arrow5 and re-enables mixerbtn, so
	/// the two mixerbtn calls take different branches.
	/// </summary>
	void poteffect4 ()
	{
		GameObject.Find ("arrow5").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		
		GameObject.Find ("mixerbtn").GetComponent<tk2dButton> ().enabled = true;
		
		mixercounter++;
	}
	
	/// <summary>
	/// Both branches hide arrow5 and disable mixerbtn first. Trace: the first call, with counter 1,
	/// shakes the mixer and schedules poteffect4 for 4 s later, which raises the counter to 2. The
	/// second call, with counter 2, stops the shaking and turns the mixer itself into the next
	/// button.
	/// </summary>
	void mixerbtn ()
	{
		GameObject.Find ("arrow5").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		
		GameObject.Find ("mixerbtn").GetComponent<tk2dButton> ().enabled = false;
		
		if (mixercounter == 1) {
			// ShakeScale with pingPong loops until the iTween.Stop in the counter-2 branch.
			iTween.ShakeScale (GameObject.Find ("mixer"), iTween.Hash ("x", 0.04f, "y", 0.04f, "delay", 0f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			
			GameObject.Find ("mixersound").GetComponent<AudioSource> ().Play ();
			
			Invoke ("poteffect4", 4.0f);
			
			// status1, shown by garlic2Effect2, is hidden once blending starts.
			GameObject.Find ("status1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		}
		if (mixercounter == 2) {
			// Stop ends the shake but leaves the scale off 1, which is why the scale is reset just
			// below.
			iTween.Stop (GameObject.Find ("mixer"));
			
			GameObject.Find ("mixersound").GetComponent<AudioSource> ().Stop ();
			
			GameObject.Find ("mixer").transform.localScale = new Vector2 (1, 1);
			
			// This is the mixer's own tk2dButton, separate from mixerbtn. mixerbtn2 disables it
			// again.
			GameObject.Find ("mixer").GetComponent<tk2dButton> ().enabled = true;
			
			// The pulse goes to 0.95 rather than the usual 1.1, so the mixer shrinks rather than
			// grows while it waits.
			iTween.ScaleTo (GameObject.Find ("mixer"), iTween.Hash ("x", 0.95f, "y", 0.95f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		}
	}
	
	/// <summary>
	/// Stops the mixer pulse and resets its scale. part1 is hidden by alpha and downpart is shown
	/// by scale, and mixerbtn is hidden by scaling it to zero. The mixer then moves to its pour
	/// position and calls mixereffect.
	/// </summary>
	void mixerbtn2 ()
	{
		GameObject.Find ("mixer").GetComponent<tk2dButton> ().enabled = false;
		
		iTween.Stop (GameObject.Find ("mixer"));
		
		GameObject.Find ("mixer").transform.localScale = new Vector2 (1, 1);
		
		GameObject.Find ("part1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("downpart").transform.localScale = new Vector2 (1, 1);
		
		GameObject.Find ("mixerbtn").transform.localScale = new Vector2 (0, 0);
		
		iTween.MoveTo (GameObject.Find ("mixer"), iTween.Hash ("x", -1.036f, "y", 0.056f, "delay", 0.6f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "mixereffect", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// The cap leaves from 0.2 s to 1.0 s and the mixer tilts to 70.875 degrees from 0.6 s to 1.4
	/// s. mixereffect2 is invoked at 1.4 s, as the tilt ends.
	/// </summary>
	void mixereffect ()
	{
		
		iTween.MoveTo (GameObject.Find ("mixercap"), iTween.Hash ("x", -17.01f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none));
		
		iTween.RotateTo (GameObject.Find ("mixer"), iTween.Hash ("z", 70.875f, "delay", 0.6f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		Invoke ("mixereffect2", 1.4f);
	}
	
	/// <summary>
	/// Plays the pour particles and sound. paste grows from 2 s to 4 s, and mixereffect3 at 3.8 s
	/// comes just before that growth completes.
	/// </summary>
	void mixereffect2 ()
	{
		GameObject.Find ("mixerparticals").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("mixturesound").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo (GameObject.Find ("paste"), iTween.Hash ("x", 1, "y", 1, "delay", 2, "time", 2.0f, "easetype", iTween.EaseType.linear));
		
		Invoke ("mixereffect3", 3.8f);
	}
	
	/// <summary>
	/// Destroys the particles, stops the sound and tilts the mixer back. The mixer exits from 0.6
	/// s, and downpart from 1.0 s, which fires task when it arrives at about 1.8 s. mixereffect4
	/// follows at 3 s.
	/// </summary>
	void mixereffect3 ()
	{
		Destroy (GameObject.Find ("mixerparticals"));
		GameObject.Find ("mixturesound").GetComponent<AudioSource> ().Stop ();
		iTween.RotateTo (GameObject.Find ("mixer"), iTween.Hash ("z", 0.0f, "delay", 0.1f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("mixer"), iTween.Hash ("x", -12.01f, "delay", 0.6f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("downpart"), iTween.Hash ("x", -12.01f, "delay", 1f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "task", "oncompletetarget", gameObject));
		
		Invoke ("mixereffect4", 3);
	}
	
	void mixereffect4 ()
	{
		GameObject.Find ("stirer").transform.localScale = new Vector2 (1, 1);
		
		// The stirrer follows the iTweenPath named "path1" in 2 s legs, back and forth, until
		// mixereffect5 stops it.
		iTween.MoveTo (GameObject.Find ("stirer"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		GameObject.Find ("mixfoodsound").GetComponent<AudioSource> ().Play ();
		// The smoke and cooksound started here keep running until items4 stops the smoke and the
		// cooksound near the end of cooking.
		GameObject.Find ("smoke").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("cooksound").GetComponent<AudioSource> ().Play ();
		Invoke ("mixereffect5", 8);
	}
	
	/// <summary>
	/// iTween.Stop leaves the stirrer wherever it is on the path, so its position is snapped to a
	/// fixed local point before the exit move. paste2 is made visible, and the stirrer's arrival
	/// off-screen fires task.
	/// </summary>
	void mixereffect5 ()
	{
		
		iTween.Stop (GameObject.Find ("stirer"));
		GameObject.Find ("mixfoodsound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("stirer").transform.localPosition = new Vector2 (-0.88f, 0.89f);
		GameObject.Find ("paste2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		
		
		iTween.MoveTo (GameObject.Find ("stirer"), iTween.Hash ("x", -12.01f, "delay", 0.5f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "task", "oncompletetarget", gameObject));
		
		// SortingOrder 100 draws the stirrer above other sprites while it leaves. Cspooneffect4
		// lowers it to 6 when the stirrer comes back.
		GameObject.Find ("stirer").GetComponent<tk2dSprite> ().SortingOrder = 100;
		Invoke ("mixereffect6", 1.2f);
	}
	
	void mixereffect6 ()
	{
		// Starts the chicken drop, and 0.8 s later mixereffect7 makes the chicken draggable.
		StartCoroutine ("items2");
		Invoke ("mixereffect7", 0.8f);
	}
	
	/// <summary>
	/// Makes the chicken button draggable with a 0.95 pulse and shows status2 until chickeneffect2.
	/// </summary>
	void mixereffect7 ()
	{
		GameObject.Find ("chickenbtn").AddComponent<Drag> ();
		iTween.ScaleTo (GameObject.Find ("chickenbtn"), iTween.Hash ("x", 0.95f, "y", 0.95f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		
		GameObject.Find ("status2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	
	/// <summary>
	/// Public chicken step. The button is destroyed at once, not after 0.36 s, and its pulse goes
	/// with it. The chicken bowl tilts from 0.5 s to 1.3 s, the meat moves from 1.2 s to 2.2 s, and
	/// the meat's tilt from 1.4 s to 2.2 s ends in chickeneffect2.
	/// </summary>
	public void chickeneffect ()
	{
		
		Destroy (GameObject.Find ("chickenbtn"));
		GameObject.Find ("chicken").transform.localScale = new Vector2 (0.8f, 0.8f);

		iTween.RotateTo (GameObject.Find ("chicken"), iTween.Hash ("z", 48.631f, "delay", 0.5f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));

		iTween.MoveTo (GameObject.Find ("meat"), iTween.Hash ("x", -1.480137f, "y", 0.3219622f, "delay", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.RotateTo (GameObject.Find ("meat"), iTween.Hash ("z", -47.631f, "delay", 1.4f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "chickeneffect2", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Hides status2 and the meat and shows chickenlayer. The bowl tilts back, then chickeneffect3
	/// runs.
	/// </summary>
	void chickeneffect2 ()
	{
		GameObject.Find ("status2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		
		GameObject.Find ("meat").transform.localScale = new Vector2 (0, 0);
		
		GameObject.Find ("chickenlayer").transform.localScale = new Vector2 (1, 1);
		
		iTween.RotateTo (GameObject.Find ("chicken"), iTween.Hash ("z", 0.0f, "delay", 0.5f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "chickeneffect3", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// task marks the chicken stage done. The bowl then leaves and calls chickeneffect4 on arrival.
	/// </summary>
	void chickeneffect3 ()
	{
		task ();
		
		iTween.MoveTo (GameObject.Find ("chicken"), iTween.Hash ("x", -12.01f, "delay", 1f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "chickeneffect4", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Brings the spoon to its resting spot and unlocks the salt shaker for the first spoon stage.
	/// </summary>
	void chickeneffect4 ()
	{
		iTween.MoveTo (GameObject.Find ("spoon"), iTween.Hash ("x", 1.63f, "y", -1.187f, "delay", 0.5f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		
		
		GameObject.Find ("saltbtn").GetComponent<tk2dButton> ().enabled = true;
		
		iTween.ScaleTo (GameObject.Find ("saltbtn"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Shaker pattern shared by chillipepparbtn and spicesbtn. It disables the button, stops the
	/// pulse, resets the scale, moves the shaker over the pot and sends its cap away. It then tilts
	/// the shaker to 85.35 degrees. Here the tilt runs from 1.55 s to 2.35 s before salteffect.
	/// </summary>
	void saltbtn ()
	{
		GameObject.Find ("saltbtn").GetComponent<tk2dButton> ().enabled = false;
		
		iTween.Stop (GameObject.Find ("saltbtn"));
		
		GameObject.Find ("saltbtn").transform.localScale = new Vector2 (1, 1);
		
		iTween.MoveTo (GameObject.Find ("saltbtn"), iTween.Hash ("x", 1.456316f, "y", -0.5400735f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("saltcap"), iTween.Hash ("x", -12.01f, "delay", 1f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none));
		
		iTween.RotateTo (GameObject.Find ("saltbtn"), iTween.Hash ("z", 85.35f, "delay", 1.55f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "salteffect", "oncompletetarget", gameObject));
		
	}
	
	/// <summary>
	/// Plays the salt particles and saltsound. namak grows with easeInBack from 1 s to 3 s, and
	/// salteffect2 at 3.6 s follows the growth.
	/// </summary>
	void salteffect ()
	{
		
		GameObject.Find ("saltparticals").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("saltsound").GetComponent<AudioSource> ().Play ();
		
		iTween.ScaleTo (GameObject.Find ("namak"), iTween.Hash ("x", 1, "y", 1, "delay", 1, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none));
		
		Invoke ("salteffect2", 3.6f);
	}
	
	/// <summary>
	/// Ends the pour, tilts the shaker back and sends it off. Its arrival calls salteffect3.
	/// </summary>
	void salteffect2 ()
	{
		Destroy (GameObject.Find ("saltparticals"));
		
		GameObject.Find ("saltsound").GetComponent<AudioSource> ().Stop ();
		
		iTween.RotateTo (GameObject.Find ("saltbtn"), iTween.Hash ("z", 0.0f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("saltbtn"), iTween.Hash ("x", -12.01f, "delay", 1f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "salteffect3", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Each shaker stage adds a fresh Drag to the spoon, here, in chillieffect3 and in
	/// Dsalteffect3. Each AddComponent call adds another instance.
	/// </summary>
	void salteffect3 ()
	{
		GameObject.Find ("spoon").AddComponent<Drag> ();
		
		iTween.ScaleTo (GameObject.Find ("spoon"), iTween.Hash ("x", 0.95f, "y", 0.95f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	
	/// <summary>
	/// Public; its branch depends on spooncounter. 1 is the salt stir, 2 the chilli stir
	/// (Cspooneffect) and 3 the spice stir (Dspooneffect). A fourth call before decorateeffect
	/// resets the counter only raises it.
	/// </summary>
	public void spooneffect ()
	{
		spooncounter++;
		if (spooncounter == 1)
		{
		// The salt branch moves the spoon over the pot, and its tilt from 1.25 s to 2.05 s ends in
		// spooneffect2.
		iTween.MoveTo (GameObject.Find ("spoon"), iTween.Hash ("x", -1.357155f, "y", 0.123528f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.RotateTo (GameObject.Find ("spoon"), iTween.Hash ("z", 20.757f, "delay", 1.25f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "spooneffect2", "oncompletetarget", gameObject));
		}
		if (spooncounter == 2)
		{
			Cspooneffect();
		}
		if (spooncounter == 3)
		{
			Dspooneffect();
		}
	}
	
	/// <summary>
	/// saltlayer grows while namak shrinks, both from 1 s to 3 s, so the two swap sizes over the
	/// same span. spooneffect3 follows at 3.6 s.
	/// </summary>
	void spooneffect2 ()
	{
		GameObject.Find ("namakpowderP").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("sugarsound").GetComponent<AudioSource> ().Play ();
		
		iTween.ScaleTo (GameObject.Find ("saltlayer"), iTween.Hash ("x", 1, "y", 1, "delay", 1, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.ScaleTo (GameObject.Find ("namak"), iTween.Hash ("x", 0, "y", 0, "delay", 1, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		Invoke ("spooneffect3", 3.6f);
	}
	
	/// <summary>
	/// Unlike Cspooneffect3 and Dspooneffect3, the spoon returns to its resting spot rather than
	/// leaving, because the chilli stage reuses it.
	/// </summary>
	void spooneffect3 ()
	{
		
		Destroy (GameObject.Find ("namakpowderP"));
		GameObject.Find ("sugarsound").GetComponent<AudioSource> ().Stop ();
		
		iTween.RotateTo (GameObject.Find ("spoon"), iTween.Hash ("z", 0.0f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("spoon"), iTween.Hash ("x", 1.63f, "y", -1.187f, "delay", 0.5f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "spooneffect4", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// task ends the salt stage, and the chilli shaker is unlocked.
	/// </summary>
	void spooneffect4 ()
	{
		task ();
		GameObject.Find ("chillipepparbtn").GetComponent<tk2dButton> ().enabled = true;
		
		iTween.ScaleTo (GameObject.Find ("chillipepparbtn"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Shaker pattern as in saltbtn, but the tilt starts at 1.5 s instead of 1.55 s and ends in
	/// chillieffect.
	/// </summary>
	void chillipepparbtn ()
	{
		GameObject.Find ("chillipepparbtn").GetComponent<tk2dButton> ().enabled = false;
		
		iTween.Stop (GameObject.Find ("chillipepparbtn"));
		
		GameObject.Find ("chillipepparbtn").transform.localScale = new Vector2 (1, 1);
		
		iTween.MoveTo (GameObject.Find ("chillipepparbtn"), iTween.Hash ("x", 1.456316f, "y", -0.5400735f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("chillicap"), iTween.Hash ("x", -12.01f, "delay", 1f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none));
		
		iTween.RotateTo (GameObject.Find ("chillipepparbtn"), iTween.Hash ("z", 85.35f, "delay", 1.5f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "chillieffect", "oncompletetarget", gameObject));
		
	}
	
	/// <summary>
	/// Reuses saltsound for the chilli pour. mirch grows from 1 s to 3 s, before chillieffect2 at
	/// 3.6 s.
	/// </summary>
	void chillieffect ()
	{
		
		GameObject.Find ("chilliparticals").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("saltsound").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo (GameObject.Find ("mirch"), iTween.Hash ("x", 1, "y", 1, "delay", 1, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none));
		
		Invoke ("chillieffect2", 3.6f);
	}
	
	/// <summary>
	/// Ends the chilli pour and sends the shaker away. Its arrival calls chillieffect3.
	/// </summary>
	void chillieffect2 ()
	{
		Destroy (GameObject.Find ("chilliparticals"));
		
		GameObject.Find ("saltsound").GetComponent<AudioSource> ().Stop ();
		
		iTween.RotateTo (GameObject.Find ("chillipepparbtn"), iTween.Hash ("z", 0.0f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("chillipepparbtn"), iTween.Hash ("x", -12.01f, "delay", 1f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "chillieffect3", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Re-arms the spoon for the second spoon stage.
	/// </summary>
	void chillieffect3 ()
	{
		GameObject.Find ("spoon").AddComponent<Drag> ();
		
		iTween.ScaleTo (GameObject.Find ("spoon"), iTween.Hash ("x", 0.95f, "y", 0.95f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Chilli stir: the same moves as the salt branch, to a different local target, ending in
	/// Cspooneffect2.
	/// </summary>
	public void Cspooneffect ()
	{
		iTween.MoveTo (GameObject.Find ("spoon"), iTween.Hash ("x", -0.8214349f, "y", 0.07071057f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.RotateTo (GameObject.Find ("spoon"), iTween.Hash ("z", 20.757f, "delay", 1.25f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "Cspooneffect2", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// chillipepparlayer grows while mirch shrinks, both from 1 s to 3 s. Cspooneffect3 follows at
	/// 3.6 s.
	/// </summary>
	void Cspooneffect2 ()
	{
		GameObject.Find ("mirchpowderP").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("sugarsound").GetComponent<AudioSource> ().Play ();
		
		iTween.ScaleTo (GameObject.Find ("chillipepparlayer"), iTween.Hash ("x", 1, "y", 1, "delay", 1, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.ScaleTo (GameObject.Find ("mirch"), iTween.Hash ("x", 0, "y", 0, "delay", 1, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		Invoke ("Cspooneffect3", 3.6f);
	}
	
	/// <summary>
	/// The spoon leaves to local x -12.01 here. The second stoveBtn call is what brings it back for
	/// the spice stir.
	/// </summary>
	void Cspooneffect3 ()
	{
		
		Destroy (GameObject.Find ("mirchpowderP"));
		GameObject.Find ("sugarsound").GetComponent<AudioSource> ().Stop ();
		
		iTween.RotateTo (GameObject.Find ("spoon"), iTween.Hash ("z", 0.0f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("spoon"), iTween.Hash ("x", -12.01, "delay", 0.5f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "Cspooneffect4", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// The stirrer's SortingOrder is lowered to 6 before it returns, reversing the 100 set in
	/// mixereffect5. It then moves into the pot and calls stirereffect on arrival.
	/// </summary>
	void Cspooneffect4 ()
	{
		task ();
		
		GameObject.Find ("stirer").GetComponent<tk2dSprite> ().SortingOrder = 6;
		
		iTween.MoveTo (GameObject.Find ("stirer"), iTween.Hash ("x", -0.88182f, "y", 0.3672688f, "delay", 0.7f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "stirereffect", "oncompletetarget", gameObject));
		
	}
	
	/// <summary>
	/// Loops the stirrer on path1 in 1.65 s legs and shrinks the layers from earlier stages, oil,
	/// paste, salt and chilli, on staggered delays. mixmasalalayer starts at 1 s and stirereffect2
	/// ends the stir at 8 s, giving about 7 s of fading.
	/// </summary>
	void stirereffect ()
	{
		iTween.MoveTo (GameObject.Find ("stirer"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 1.65f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
		iTween.ScaleTo (GameObject.Find ("chillipepparlayer"), iTween.Hash ("x", 0, "y", 0, "delay", 1, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.ScaleTo (GameObject.Find ("saltlayer"), iTween.Hash ("x", 0f, "y", 0f, "delay", 1.5, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.ScaleTo (GameObject.Find ("layeroil"), iTween.Hash ("x", 0f, "y", 0f, "delay", 0f, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));		
		iTween.ScaleTo (GameObject.Find ("paste"), iTween.Hash ("x", 0f, "y", 0f, "delay", 0f, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		Invoke ("mixmasalalayer", 1f);
		Invoke ("stirereffect2", 8.0f);
	}
	
	/// <summary>
	/// Reschedules itself every 0.03 s until stirereffect2 cancels it. Each run adds 0.005
	/// alpha to the masala layer and takes the same from the paste and chicken. Starting at 0,
	/// alpha passes 0.95 after 190 runs, about 5.7 s. After that only the sound check repeats. The
	/// colour is rebuilt as white, so any tint on these sprites is lost.
	/// </summary>
	void mixmasalalayer ()
	{
		// Play only when the sound is not already playing, or it would restart on every run.
		if (GameObject.Find ("mixfoodsound").GetComponent<AudioSource> ().isPlaying == false) {
			GameObject.Find ("mixfoodsound").GetComponent<AudioSource> ().Play ();
		}
		
		if (GameObject.Find ("masalameatlayer").GetComponent<tk2dSprite> ().color.a < 0.95f) {
			GameObject.Find ("masalameatlayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("masalameatlayer").GetComponent<tk2dSprite> ().color.a + 0.005f);
			
			GameObject.Find ("paste2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("paste2").GetComponent<tk2dSprite> ().color.a - 0.005f);
			
			GameObject.Find ("chickenlayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("chickenlayer").GetComponent<tk2dSprite> ().color.a - 0.005f);
		}
		Invoke ("mixmasalalayer", 0.03f);
	}
	void stirereffect2 ()
	{
		// mixmasalalayer reschedules itself every 0.03 s, so without this CancelInvoke the fade
		// and the sound check would keep running after the stir.
		CancelInvoke ("mixmasalalayer");
		iTween.Stop (GameObject.Find ("stirer"));
		
		// iTween.Stop leaves the stirrer mid-path, so it is snapped to the same local point as in
		// mixereffect5 before it exits.
		GameObject.Find ("stirer").transform.localPosition = new Vector2 (-0.88f, 0.89f);
		
		GameObject.Find ("mixfoodsound").GetComponent<AudioSource> ().Stop ();
		
		iTween.MoveTo (GameObject.Find ("stirer"), iTween.Hash ("x", -12.01f, "y", 2.09f, "delay", 0.5f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "stirereffect3", "oncompletetarget", gameObject));
		
		GameObject.Find ("stirer").GetComponent<tk2dSprite> ().SortingOrder = 100;
	}
	
	/// <summary>
	/// Forces the final alphas of 1 and 0, because the stepped fade caps at about 0.95 and may end
	/// anywhere. It then makes the yogurt draggable and marks the stir done with task.
	/// </summary>
	void stirereffect3 ()
	{
		GameObject.Find ("masalameatlayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		
		GameObject.Find ("chickenlayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		
		GameObject.Find ("yogurtbtn").AddComponent<Drag> ();
		
		iTween.ScaleTo (GameObject.Find ("yogurtbtn"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		
		task ();
	}
	
	/// <summary>
	/// Public yogurt step. The button is destroyed and the yogurt bowl shown. The bowl tilts, and
	/// the yogurt sprite moves and tilts, ending at 2.2 s in yogurteffect2.
	/// </summary>
	public void yogurteffect ()
	{
		Destroy (GameObject.Find ("yogurtbtn"));
		
		GameObject.Find ("yogurt").transform.localScale = new Vector2 (1, 1);
		
		
		
		iTween.RotateTo (GameObject.Find ("yogurt"), iTween.Hash ("z", 60.47f, "delay", 0.5f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));

		iTween.MoveTo (GameObject.Find ("yogurtwhite"), iTween.Hash ("x", -0.78f, "y", 0.23f, "delay", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.RotateTo (GameObject.Find ("yogurtwhite"), iTween.Hash ("z", -60.598f, "delay", 1.4f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "yogurteffect2", "oncompletetarget", gameObject));
	}
	
	void yogurteffect2 ()
	{
		GameObject.Find ("yogurtwhite").transform.localScale = new Vector2 (0, 0);
		
		// Looping is turned off so watersound plays once for the yogurt. yogurteffect3 turns it
		// back on, so the later water pour in oildrops2 loops until it is stopped.
		GameObject.Find ("watersound").GetComponent<AudioSource> ().loop = false;
		GameObject.Find ("watersound").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find ("yogurtlayer").transform.localScale = new Vector2 (1, 1);
		
		iTween.RotateTo (GameObject.Find ("yogurt"), iTween.Hash ("z", 0.0f, "delay", 0.5f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "yogurteffect3", "oncompletetarget", gameObject));
		
		// yogurtlayer is shown at full size and shrinks from 3 s to 5 s, while the bowl tilts back
		// and leaves.
		iTween.ScaleTo (GameObject.Find ("yogurtlayer"), iTween.Hash ("x", 0f, "y", 0f, "delay", 3f, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
	}
	
	void yogurteffect3 ()
	{
		GameObject.Find ("watersound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("watersound").GetComponent<AudioSource> ().loop = true;
		
		iTween.MoveTo (GameObject.Find ("yogurt"), iTween.Hash ("x", -12.01f, "delay", 1f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "yogurteffect4", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// task ends the yogurt stage, and the curry powder is made draggable with a pulse.
	/// </summary>
	void yogurteffect4 ()
	{
		task ();
		GameObject.Find ("currypowderbtn").AddComponent<Drag> ();
		iTween.ScaleTo (GameObject.Find ("currypowderbtn"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	
	/// <summary>
	/// Public curry step. The tilt from 0.3 s to 1.1 s starts the particles via currypp.
	/// currypowderlayer grows from 1 s to 3 s and shrinks from 3 s to 5 s, two ScaleTo calls on one
	/// object whose delays make them follow each other. currymix shrinks from 1 s to 3 s.
	/// </summary>
	public void currypowdereffect ()
	{
		Destroy (GameObject.Find ("currypowderbtn"));
		
		GameObject.Find ("currypowder").transform.localScale = new Vector2 (1, 1);
		
		iTween.RotateTo (GameObject.Find ("currypowder"), iTween.Hash ("z", 50.804f, "delay", 0.3f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "currypp", "oncompletetarget", gameObject));
		
		iTween.ScaleTo (GameObject.Find ("currypowderlayer"), iTween.Hash ("x", 1, "y", 1, "delay", 1, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.ScaleTo (GameObject.Find ("currymix"), iTween.Hash ("x", 0, "y", 0, "delay", 1, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.ScaleTo (GameObject.Find ("currypowderlayer"), iTween.Hash ("x", 0, "y", 0, "delay", 3, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));

		Invoke ("currypowdereffect2", 3.6F);	
	}

	/// <summary>
	/// Starts the curry powder particles and sugarsound once the container has finished tilting.
	/// </summary>
	void currypp ()
	{
		GameObject.Find ("currypowderP").GetComponent<ParticleSystem> ().Play ();
		
		GameObject.Find ("sugarsound").GetComponent<AudioSource> ().Play ();
	}
	
	/// <summary>
	/// Ends the pour and sends the container to local x -12.01. Its arrival calls
	/// currypowdereffect3.
	/// </summary>
	void currypowdereffect2 ()
	{
		Destroy (GameObject.Find ("currypowderP"));
		
		GameObject.Find ("sugarsound").GetComponent<AudioSource> ().Stop ();
		
		iTween.RotateTo (GameObject.Find ("currypowder"), iTween.Hash ("z", 0.0f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("currypowder"), iTween.Hash ("x", -12.01, "delay", 0.5f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "currypowdereffect3", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Starts items3 and unlocks the water button. currypowdereffect4 repeats the pulse and enable
	/// 0.4 s later, once items3's 0.3 s wait is over and the drop is under way.
	/// </summary>
	void currypowdereffect3 ()
	{
		task ();
		StartCoroutine ("items3");
		
		iTween.ScaleTo (GameObject.Find ("waterbtn"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		
		GameObject.Find ("waterbtn").GetComponent<tk2dButton> ().enabled = true;
		
		Invoke ("currypowdereffect4", 0.4f);
	}
	
	void currypowdereffect4 ()
	{
		iTween.ScaleTo (GameObject.Find ("waterbtn"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		
		GameObject.Find ("waterbtn").GetComponent<tk2dButton> ().enabled = true;
	}
	/// <summary>
	/// Same button pattern as oilbtn. The water bottle slides to world x 0.56 and then watereffect
	/// runs.
	/// </summary>
	void waterbtn ()
	{
		
		GameObject.Find ("stars").transform.localPosition = GameObject.Find ("waterbtn").transform.localPosition;
		
		GameObject.Find ("stars").GetComponent<ParticleSystem> ().Play ();
		
		iTween.MoveTo (GameObject.Find ("water"), iTween.Hash ("x", 0.56f, "delay", 0.4f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "watereffect", "oncompletetarget", gameObject));
		
		Destroy (GameObject.Find ("waterbtn"), 0.36f);
	}
	
	/// <summary>
	/// Makes the water bottle draggable. watereffect2 is the public step that follows.
	/// </summary>
	void watereffect ()
	{
		GameObject.Find ("water").AddComponent<Drag> ();
		
		GameObject.Find ("water").AddComponent<ScaleBtnEffect> ();
	}
	
	/// <summary>
	/// Same timeline as oileffect2, with cap2 and the water bottle, and the tilt's end calls
	/// oildrops2. Unlike the oil step, nothing else is scheduled after the 9.8 s task. The next
	/// stage begins from dropsstop2.
	/// </summary>
	public void watereffect2 ()
	{
		GameObject.Find ("water").transform.localPosition = new Vector2 (-3.085499f, 0.06299788f);
		
		iTween.MoveTo (GameObject.Find ("cap2"), iTween.Hash ("x", -35.61f, "delay", 1.0f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none));
		
		Invoke ("bottlesound", 1.2f);
		
		iTween.RotateTo (GameObject.Find ("water"), iTween.Hash ("z", -90, "delay", 2.2f, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "oildrops2", "oncompletetarget", gameObject));
		
		iTween.RotateTo (GameObject.Find ("water"), iTween.Hash ("z", 0, "delay", 8.0f, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("water"), iTween.Hash ("x", -10.41f, "delay", 10.0f, "time", 0.8f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none));
		
		Invoke ("task", 9.8f);
		
	}
	
	/// <summary>
	/// Water version of oildrops. watersound loops here because yogurteffect3 restored looping, and
	/// it runs until dropsstop2 4.4 s later.
	/// </summary>
	void oildrops2 ()
	{
		GameObject.Find ("waterdrops").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("watersound").GetComponent<AudioSource> ().Play ();
		
		iTween.ScaleTo (GameObject.Find ("waterlayer"), iTween.Hash ("x", 1, "y", 1, "delay", 1.8f, "time", 2.0f, "easetype", iTween.EaseType.linear));
		
		Invoke ("dropsstop2", 4.4f);
	}
	
	/// <summary>
	/// Cooking wait, from its start: lid on at 1.5 s, and at 1.65 s the smoke stops and the "21"
	/// sound plays. Layers swap to finallayer at 3.15 s, and anim is shown at 4.15 s and played
	/// with the clock at 4.45 s. At 14.45 s the clock stops and anim is destroyed; the lid comes
	/// off at 14.75 s. Smoke, cooksound stop and task follow at 14.9 s, and the stove is re-enabled
	/// at 15.2 s.
	/// </summary>
	IEnumerator items4 ()
	{
		
		yield return new WaitForSeconds (1.5f);
		
		iTween.MoveTo (GameObject.Find ("currypotcap"), iTween.Hash ("x", -0.031f, "y", 0.609f, "delay", 0f, "islocal", true, "time", 0.8f, "easetype", iTween.EaseType.easeInOutElastic, "looptype", iTween.LoopType.none));
		yield return new WaitForSeconds (0.15f);
		GameObject.Find ("smoke").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("21").GetComponent<AudioSource> ().Play ();
		
		yield return new WaitForSeconds (1.5f);
		// Earlier layers are hidden by zero scale and replaced by the single finallayer sprite.
		GameObject.Find ("finallayer").transform.localScale = new Vector2 (1, 1);
		
		GameObject.Find ("paste2").transform.localScale = new Vector2 (0, 0);
		
		GameObject.Find ("masalameatlayer").transform.localScale = new Vector2 (0, 0);
		
		
		GameObject.Find ("waterlayer").transform.localScale = new Vector2 (0, 0);
		
		yield return new WaitForSeconds (1f);
		GameObject.Find ("anim").transform.localScale = new Vector2 (1, 1);
		yield return new WaitForSeconds (0.3f);
		// tk2dSpriteAnimator.Play with no arguments plays the animator's default clip.
		GameObject.Find ("anim").GetComponent<tk2dSpriteAnimator> ().Play ();
		GameObject.Find ("clock").GetComponent<AudioSource> ().Play ();
		
		yield return new WaitForSeconds (10f);
		GameObject.Find ("clock").GetComponent<AudioSource> ().Stop ();
		Destroy (GameObject.Find ("anim"));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("currypotcap"), iTween.Hash ("x", -13.0f, "y", 0.609f, "delay", 0f, "islocal", true, "time", 0.8f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none));
		yield return new WaitForSeconds (0.15f);
		GameObject.Find ("smoke").GetComponent<ParticleSystem> ().Play ();
		// Stops the cooksound started back in mixereffect4, which has played through every stage
		// since.
		GameObject.Find ("cooksound").GetComponent<AudioSource> ().Stop ();
		task ();
		GameObject.Find ("21").GetComponent<AudioSource> ().Play ();
		
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		// Re-enabling the stove here is what lets the second stoveBtn branch run.
		GameObject.Find ("stovebtn").GetComponent<tk2dButton> ().enabled = true;
		
	}
	
	/// <summary>
	/// Ends the water pour. This is the only place items4 is started.
	/// </summary>
	void dropsstop2 ()
	{
		Destroy (GameObject.Find ("waterdrops"));
		GameObject.Find ("watersound").GetComponent<AudioSource> ().Stop ();
		
		StartCoroutine ("items4");
	}
	
	/// <summary>
	/// Shaker pattern as in saltbtn, with the tilt from 1.55 s ending in Dsalteffect. The button is
	/// only ever enabled by the second stoveBtn branch.
	/// </summary>
	void spicesbtn ()
	{
		GameObject.Find ("spicesbtn").GetComponent<tk2dButton> ().enabled = false;
		
		iTween.Stop (GameObject.Find ("spicesbtn"));
		
		GameObject.Find ("spicesbtn").transform.localScale = new Vector2 (1, 1);
		
		iTween.MoveTo (GameObject.Find ("spicesbtn"), iTween.Hash ("x", 1.456316f, "y", -0.5400735f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("spicecap"), iTween.Hash ("x", -12.01f, "delay", 1f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none));
		
		iTween.RotateTo (GameObject.Find ("spicesbtn"), iTween.Hash ("z", 85.35f, "delay", 1.55f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "Dsalteffect", "oncompletetarget", gameObject));
		
	}
	
	/// <summary>
	/// Plays the spice particles, reusing saltsound. yellowmasala grows from 1 s to 3 s, and
	/// Dsalteffect2 follows at 3.6 s.
	/// </summary>
	void Dsalteffect ()
	{
		GameObject.Find ("spiceparticals").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("saltsound").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo (GameObject.Find ("yellowmasala"), iTween.Hash ("x", 1, "y", 1, "delay", 1, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none));
		
		Invoke ("Dsalteffect2", 3.6f);
	}
	
	/// <summary>
	/// Ends the spice pour and sends the shaker away. Its arrival calls Dsalteffect3.
	/// </summary>
	void Dsalteffect2 ()
	{
		Destroy (GameObject.Find ("spiceparticals"));
		
		GameObject.Find ("saltsound").GetComponent<AudioSource> ().Stop ();
		
		iTween.RotateTo (GameObject.Find ("spicesbtn"), iTween.Hash ("z", 0.0f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("spicesbtn"), iTween.Hash ("x", -12.01f, "delay", 1f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "Dsalteffect3", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Re-arms the spoon for the third spoon stage.
	/// </summary>
	void Dsalteffect3 ()
	{
		GameObject.Find ("spoon").AddComponent<Drag> ();
		
		iTween.ScaleTo (GameObject.Find ("spoon"), iTween.Hash ("x", 0.95f, "y", 0.95f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Spice stir, with the same target and timing as the salt branch of spooneffect, ending in
	/// Dspooneffect2.
	/// </summary>
	public void Dspooneffect ()
	{
		iTween.MoveTo (GameObject.Find ("spoon"), iTween.Hash ("x", -1.357155f, "y", 0.123528f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.RotateTo (GameObject.Find ("spoon"), iTween.Hash ("z", 20.757f, "delay", 1.25f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "Dspooneffect2", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// spicelayer grows while yellowmasala shrinks, both from 1 s to 3 s. Dspooneffect3 follows at
	/// 3.6 s.
	/// </summary>
	void Dspooneffect2 ()
	{
		GameObject.Find ("yellowmasalaP").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("sugarsound").GetComponent<AudioSource> ().Play ();                                  
		
		iTween.ScaleTo (GameObject.Find ("spicelayer"), iTween.Hash ("x", 1, "y", 1, "delay", 1, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.ScaleTo (GameObject.Find ("yellowmasala"), iTween.Hash ("x", 0, "y", 0, "delay", 1, "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		Invoke ("Dspooneffect3", 3.6f);
	}
	
	/// <summary>
	/// The spoon leaves to local (-12.0, -1.187) after the particles are destroyed, and its arrival
	/// calls Dspooneffect4.
	/// </summary>
	void Dspooneffect3 ()
	{
		
		Destroy (GameObject.Find ("yellowmasalaP"));
		GameObject.Find ("sugarsound").GetComponent<AudioSource> ().Stop ();
		
		iTween.RotateTo (GameObject.Find ("spoon"), iTween.Hash ("z", 0.0f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.MoveTo (GameObject.Find ("spoon"), iTween.Hash ("x", -12.0f, "y", -1.187f, "delay", 0.5f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "Dspooneffect4", "oncompletetarget", gameObject));
	}
	

	/// <summary>
	/// Ends the spice stage and hides status3. Both garnish buttons slide in from 2.0 s to 2.8 s,
	/// with the bell at 2.7 s. Only decoratebtn1's arrival calls decorateeffect, and decoratebtn2
	/// stays disabled until decoratebtn1effect2.
	/// </summary>
	void Dspooneffect4 ()
	{
		task ();
		GameObject.Find ("status3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.MoveTo (GameObject.Find ("decoratebtn2"), iTween.Hash ("x", 1.782f, "delay", 2.0f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
		iTween.MoveTo (GameObject.Find ("decoratebtn1"), iTween.Hash ("x", 3.184f, "delay", 2.0f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "decorateeffect", "oncompletetarget", gameObject));
		Invoke ("bellsound", 2.7f);
	}
	
	/// <summary>
	/// Shared success cue: the taskparticals burst plus the yeesound and nice sounds. It is called
	/// directly, through Invoke("task") and as an iTween oncomplete target, so it must keep this
	/// name and take no parameters.
	/// </summary>
	void task ()
	{
		taskparticals.GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("yeesound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("nice").GetComponent<AudioSource> ().Play ();
	}
	
	/// <summary>
	/// Deactivates the whole taskparticals object rather than stopping its ParticleSystem.
	/// </summary>
	void task2 ()
	{
		taskparticals.SetActive (false);
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}
