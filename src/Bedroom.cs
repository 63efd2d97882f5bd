/*
 * Runs the bedroom cleanup scene as one long chain of steps, each started by a button press or a
 * drag and finished by tween or timer callbacks. Button handlers disable and stop their own
 * pulsing button and tween a prop in, and the tween's oncomplete callback makes the next objects
 * draggable. The public methods are the points where the chain waits for a call from outside this
 * class. Every step is reached by method name through iTween's oncomplete, Invoke or button
 * messages, so renaming a method breaks the chain. Each finished stage calls task, and the last
 * stage enables curtain cycling and the next button.
 */
using UnityEngine;

public class Bedroom : MonoBehaviour {
	/// <summary>
	/// Counts curtain presses within a cycle of three. Between presses it holds only 0, 1 or 2,
	/// because the third press resets it to 0.
	/// </summary>
	int btncounter;
	// Use this for initialization
	void Start () {
		btncounter = 0;
		//broom
		GameManager.Instance.broomcheck1 = false;
		GameManager.Instance.broomcheck2 = false;
		GameManager.Instance.broomcheck3 = false;
		GameManager.Instance.broomcheck4 = false;

		// The basket button is the first interactive step. Later buttons are enabled only by the
		// callback that ends the stage before them.
		GameObject.Find ("basketbtn").GetComponent<tk2dButton>().enabled = true;

		// A ping-pong scale tween repeats until iTween.Stop is called on the object, which the
		// press handler does.
		iTween.ScaleTo (GameObject.Find ("basketbtn"), iTween.Hash ("x", 1.1f, "y", 1.1f,  "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Handles the basket button press. Disabling the button first keeps a second press from
	/// starting the slide twice.
	/// </summary>
	void basketbtn () {
		GameObject.Find ("basketbtn").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop (GameObject.Find ("basketbtn"));
		// Stop leaves the object at whatever scale the pulse had reached, so the scale is set back
		// to 1 explicitly. The later press handlers repeat this reset.
		GameObject.Find ("basketbtn").transform.localScale = new Vector2(1f, 1f);
		// With islocal, the target x is in the parent's space. After the .4s delay and the .8s
		// slide, iTween sends basketeffect to this object, so the items become draggable about
		// 1.2s after the press.
		iTween.MoveTo (GameObject.Find ("basket"), iTween.Hash ("x", 3.299393f, "delay", .4f, "time", .8f, "islocal",true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete","basketeffect", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Makes the four items draggable and pulses them to show they can be picked up.
	/// </summary>
	void basketeffect () {
		GameObject.Find ("item1").AddComponent<Drag>();
		GameObject.Find ("item2").AddComponent<Drag>();
		GameObject.Find ("item3").AddComponent<Drag>();
		GameObject.Find ("item4").AddComponent<Drag>();
		iTween.ScaleTo (GameObject.Find ("item1"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("item2"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("item3"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo (GameObject.Find ("item4"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	
	/// <summary>
	/// Public so it can be invoked from outside this class. It slides the basket out to x 8.21, the
	/// exit target shared by every prop, and continues in basketeffect3.
	/// </summary>
	public void basketeffect2 () {
		iTween.MoveTo (GameObject.Find ("basket"), iTween.Hash ("x", 8.21f, "delay", .2f, "time", .8f, "islocal",true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete","basketeffect3", "oncompletetarget", gameObject));
	}

	void basketeffect3 () {
		task ();
		GameObject.Find ("broombtn").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo (GameObject.Find ("broombtn"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		// Objects are hidden by zero scale instead of deactivation. GameObject.Find only finds
		// active objects, so hidden objects stay reachable by name later in the chain.
		GameObject.Find ("frontlayer").transform.localScale = new Vector2(0f,0f);
		GameObject.Find ("basket").transform.localScale = new Vector2(0f,0f);
	}

	/// <summary>
	/// Follows the same press pattern as basketbtn: disable, stop the pulse, reset the scale, then
	/// slide the broom in and call broomeffect when it lands.
	/// </summary>
	void broombtn () {
		GameObject.Find ("broombtn").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop (GameObject.Find ("broombtn"));
		GameObject.Find ("broombtn").transform.localScale = new Vector2(1f, 1f);
		iTween.MoveTo (GameObject.Find ("broom"), iTween.Hash ("x", 1.33052f, "delay", .4f, "time", .8f, "islocal",true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete","broomeffect", "oncompletetarget", gameObject));
	}

	void broomeffect () {
		GameObject.Find ("broom").AddComponent<Drag>();
		iTween.ScaleTo (GameObject.Find ("broom"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	
	/// <summary>
	/// Does nothing unless all four broom flags are true, so it can be called after each flag is
	/// set and only the last call moves on. Example: with flags 1, 2 and 4 true and flag 3 false,
	/// it returns without touching the broom.
	/// </summary>
	public void broomeffect2 () {
		if (GameManager.Instance.broomcheck1 == true && GameManager.Instance.broomcheck2 == true && GameManager.Instance.broomcheck3 == true && GameManager.Instance.broomcheck4 == true){
			Destroy (GameObject.Find ("broom").GetComponent<Drag>());
			// Destroying Drag and BroomAnim ends dragging and the flipping coroutine, because a
			// coroutine stops when its component is destroyed.
			Destroy (GameObject.Find ("broom").GetComponent<BroomAnim>());
			iTween.Stop (GameObject.Find ("broom"));
			// BroomAnim may have left the x scale at -1 mid-flip, so both axes are set to 1 before
			// the exit move.
			GameObject.Find ("broom").transform.localScale = new Vector2(1f, 1f);
			iTween.MoveTo (GameObject.Find ("broom"), iTween.Hash ("x", 8.21f, "delay", .5f, "time", .8f, "islocal",true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete","broomeffect3", "oncompletetarget", gameObject));
		}
	}

	/// <summary>
	/// Ends the broom stage: task gives the feedback, then the cement button is enabled and pulsed.
	/// </summary>
	void broomeffect3 () {
		task ();
		GameObject.Find ("cementbtn").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo (GameObject.Find ("cementbtn"), iTween.Hash ("x", 1.1f, "y", 1.1f,  "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}

	void cementbtn () {
		GameObject.Find ("cementbtn").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop (GameObject.Find ("cementbtn"));
		GameObject.Find ("cementbtn").transform.localScale = new Vector2(1f, 1f);
		// bg2 is shown at scale 1 here and hidden again in tooleffect3. bedcrackbtn and
		// glueguneffect3 repeat this show and hide around the second close-up.
		GameObject.Find ("bg2").transform.localScale = new Vector2(1f, 1f);
		iTween.MoveTo (GameObject.Find ("cementpot"), iTween.Hash ("y", -1.174857f, "delay", .3f, "time", .8f, "islocal",true, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "oncomplete","cementeffect", "oncompletetarget", gameObject));
		// The sound runs on its own Invoke timer, separate from the pot's tween. It fires .6s
		// after the press, while the pot is still moving (its move starts at .3s and lasts .8s).
		Invoke ("funnysound", .6f);
	}
	/// <summary>
	/// Staggers the three props in with delays of .5, .9 and 1.3s, each growing for .8s. The powder
	/// has finished growing at 1.3s, before cementeffect2 starts its pulse at 2s.
	/// </summary>
	void cementeffect () {
		iTween.ScaleTo (GameObject.Find ("powder"), iTween.Hash ("x", .6f, "y", .6f,  "time", .8f, "delay", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.none));
		iTween.ScaleTo (GameObject.Find ("waterbucket"), iTween.Hash ("x", .6f, "y", .6f,  "time", .8f, "delay", .9f , "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.none));
		iTween.ScaleTo (GameObject.Find ("tool"), iTween.Hash ("x", 1f, "y", 1f , "time", .8f, "delay", 1.3f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.none));
		Invoke ("cementeffect2", 2f);
	}
	void cementeffect2 () {
		iTween.ScaleTo (GameObject.Find ("powder"), iTween.Hash ("x", .65f, "y", .65f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		// Only the powder becomes draggable now. The water bucket and tool get Drag later, in
		// powdereffect5 and waterbucket5, so the three are used in that order.
		GameObject.Find ("powder").AddComponent<Drag>();
	}
	/// <summary>
	/// Public point where the powder stage resumes. It sets the scale to 1, slides the powder to
	/// its pouring spot and continues in powdereffect2.
	/// </summary>
	public  void powdereffect () {
		GameObject.Find ("powder").transform.localScale = new Vector2(1f, 1f);
		iTween.MoveTo (GameObject.Find ("powder"), iTween.Hash ("x", -1.4956f, "y", -0.4448f, "delay", .3f, "time", .7f, "islocal",true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none,"oncomplete","powdereffect2", "oncompletetarget", gameObject));
	}
	void powdereffect2 () {
		// Tilts the powder to -55.5 degrees about z over 1s. The pour effects start only once the
		// tilt completes.
		iTween.RotateTo (GameObject.Find ("powder"), iTween.Hash ("z", -55.5f, "delay", .2f, "time", 1f, "islocal",true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none,"oncomplete","powdereffect3", "oncompletetarget", gameObject));
	}
	void powdereffect3 () {
		GameObject.Find ("powderparticals").GetComponent<ParticleSystem>().Play();
		// The layer grows from 1s to 2s after the pour starts. The particles keep running until
		// powdereffect4 stops them at 3.5s.
		iTween.ScaleTo (GameObject.Find ("powderlayer"), iTween.Hash ("x", 1f, "y", 1f,  "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		Invoke ("powdereffect4", 3.5f);
	}
	void powdereffect4 () {
		GameObject.Find ("powderparticals").GetComponent<ParticleSystem>().Stop();
		// The rotation back runs from .6s to 1.6s and the exit move starts at 1.4s, so the two
		// overlap by .2s. Only the move carries the oncomplete, so powdereffect5 fires at 2.2s.
		iTween.RotateTo (GameObject.Find ("powder"), iTween.Hash ("z", 0f , "delay", .6f, "time", 1f, "islocal",true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		iTween.MoveTo (GameObject.Find ("powder"), iTween.Hash ("x", 8.21f, "delay", 1.4f, "time", .8f, "islocal",true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete","powdereffect5", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Ends the powder step and makes the water bucket the next draggable prop.
	/// </summary>
	void powdereffect5 () {
		task ();
		iTween.ScaleTo (GameObject.Find ("waterbucket"), iTween.Hash ("x", .65f, "y", .65f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		GameObject.Find ("waterbucket").AddComponent<Drag>();
	}
	/// <summary>
	/// The water step has the same shape as the powder step: move to the pour spot, tilt (to
	/// -64.924 degrees here), pour for 3.5s, then tilt back and exit.
	/// </summary>
	public  void waterbucket () {
		GameObject.Find ("waterbucket").transform.localScale = new Vector2(1f, 1f);
		iTween.MoveTo (GameObject.Find ("waterbucket"), iTween.Hash ("x", -1.094167f, "y", -0.02328515f, "delay", .3f, "time", .7f, "islocal",true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none,"oncomplete","waterbucket2", "oncompletetarget", gameObject));
	}
	void waterbucket2 () {
		iTween.RotateTo (GameObject.Find ("waterbucket"), iTween.Hash ("z", -64.924f, "delay", .2f, "time", 1f, "islocal",true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none,"oncomplete","waterbucket3", "oncompletetarget", gameObject));
	}
	void waterbucket3 () {
		// The sound and the particles both start here and both stop in waterbucket4, so they last
		// the same 3.5s.
		GameObject.Find ("watersound").GetComponent<AudioSource>().Play();
		GameObject.Find ("waterdrops").GetComponent<ParticleSystem>().Play();
		iTween.ScaleTo (GameObject.Find ("waterlayer"), iTween.Hash ("x", 1f, "y", 1f,  "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		Invoke ("waterbucket4", 3.5f);
	}
	void waterbucket4 () {
		GameObject.Find ("waterdrops").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("watersound").GetComponent<AudioSource>().Stop();
		iTween.RotateTo (GameObject.Find ("waterbucket"), iTween.Hash ("z", 0f , "delay", .6f, "time", 1f, "islocal",true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		iTween.MoveTo (GameObject.Find ("waterbucket"), iTween.Hash ("x", 8.21f, "delay", 1.4f, "time", .8f, "islocal",true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete","waterbucket5", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Ends the water step and makes the tool draggable, the last of the three props brought in by
	/// cementeffect.
	/// </summary>
	void waterbucket5 () {
		task ();
		iTween.ScaleTo (GameObject.Find ("tool"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		GameObject.Find ("tool").AddComponent<Drag>();
	}

	/// <summary>
	/// Unlike the pour steps, the tool only exits. The .4s delay plus the .75s move puts
	/// tooleffect2 about 1.15s after the call.
	/// </summary>
	public void tooleffect () {
		iTween.MoveTo (GameObject.Find ("tool"), iTween.Hash ("x", 8.21f, "delay", .4f, "time", .75f, "islocal",true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete","tooleffect2", "oncompletetarget", gameObject));
	}
	void tooleffect2 () {
		task ();
		Invoke ("tooleffect3", 1.5f);
	}
	/// <summary>
	/// Swaps from the first cement close-up to the second pot: bg2 and the first pot are hidden,
	/// cementpot2 is shown, and tool2 is placed at its start position and made draggable.
	/// </summary>
	void tooleffect3 () {
		GameObject.Find ("bg2").transform.localScale = new Vector2(0f,0f);
		GameObject.Find ("cementpot").transform.localScale = new Vector2(0f,0f);
		GameObject.Find ("tool2").transform.localPosition = new Vector2(3.6665f, .306f);
		GameObject.Find ("cementpot2").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find ("tool2").AddComponent<Drag>();
		iTween.ScaleTo (GameObject.Find ("tool2"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Waits 1.5s before moving tool2 over the pot. tool2effect2 then makes it draggable again.
	/// </summary>
	public void tool2effect () {
		iTween.MoveTo (GameObject.Find ("tool2"), iTween.Hash ("x", 3.780954f, "y", -0.3923887f, "delay", 1.5f, "time", .75f, "islocal",true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete","tool2effect2", "oncompletetarget", gameObject));
	}
	void tool2effect2 () {
		GameObject.Find ("tool2cold").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find ("tool2").AddComponent<Drag>();
		iTween.ScaleTo (GameObject.Find ("tool2"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Sends the pot out first (after .8s) and tool2 after it (after 1.4s). Only tool2's move
	/// reports back, so tool2effect4 runs at about 2.2s.
	/// </summary>
	public void tool2effect3 () {
		iTween.MoveTo (GameObject.Find ("cementpot2"), iTween.Hash ("x", 8.21f, "delay", .8f, "time", .8f, "islocal",true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none));
		iTween.MoveTo (GameObject.Find ("tool2"), iTween.Hash ("x", 8.21f, "delay", 1.4f, "time", .8f, "islocal",true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete","tool2effect4", "oncompletetarget", gameObject));
	}
	void tool2effect4 () {
		task ();
		Invoke ("tool2effect5", 1.5f);
	}
	void tool2effect5 () {
		GameObject.Find ("bedcrack").GetComponent<tk2dButton>().enabled = true;

		// An alpha of 1 shows the arrow, and bedcrackbtn hides it again with alpha 0.
		GameObject.Find ("bedcrackarrow").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
	}
	/// <summary>
	/// Handles the crack press. The button is disabled so the press counts once, the backdrop and
	/// bed are shown, and the glue gun is placed and pulsed.
	/// </summary>
	void bedcrackbtn () {
		GameObject.Find ("bedcrack").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find ("bedcrackarrow").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);

		GameObject.Find ("bg2").transform.localScale = new Vector2(1f,1f);
		GameObject.Find ("bed").transform.localScale = new Vector2(1f,1f);

		GameObject.Find ("gluegun").transform.localPosition = new Vector2(3.39f,-1.64834f);
		iTween.ScaleTo (GameObject.Find ("gluegun"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Handles the glue gun press with the same disable, stop and reset pattern. The gun then moves
	/// onto the crack, and glueguneffect starts the gluing.
	/// </summary>
	void gluegunbtn () {
		GameObject.Find ("gluegun").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop (GameObject.Find ("gluegun"));
		GameObject.Find ("gluegun").transform.localScale = new Vector2(1f, 1f);
		iTween.MoveTo (GameObject.Find ("gluegun"), iTween.Hash ("x", 1.440966f, "y", .5791969f, "delay", .4f, "time", .7f, "islocal",true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete","glueguneffect", "oncompletetarget", gameObject));
	}
	void glueguneffect () {
		GameObject.Find ("gluesound").GetComponent<AudioSource>().Play();
		GameObject.Find ("gluedrop").GetComponent<ParticleSystem>().Play();
		
		// Both crack sprites shrink to zero between 2s and 3s after the glue starts, while the
		// glue keeps flowing until the 3.5s stop.
		iTween.ScaleTo (GameObject.Find ("bedcrack2"), iTween.Hash ("x", 0f, "y", 0f, "time", 1f, "delay", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		
		iTween.ScaleTo (GameObject.Find ("bedcrack"), iTween.Hash ("x", 0f, "y", 0f, "time", 1f, "delay", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));

		Invoke ("glueguneffect2", 3.5f);
	}
	void glueguneffect2 () {

		GameObject.Find ("gluedrop").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("gluesound").GetComponent<AudioSource>().Stop();

		// The gun exits 1.4s after the glue stops and takes .8s before glueguneffect3 closes the
		// step.
		iTween.MoveTo (GameObject.Find ("gluegun"), iTween.Hash ("x", 8.21f, "delay", 1.4f, "time", .8f, "islocal",true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete","glueguneffect3", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Hides the close-up again and shows the tap prompt 1.5s later.
	/// </summary>
	void glueguneffect3 () {
		task ();
		GameObject.Find ("bg2").transform.localScale = new Vector2(0f,0f);
		GameObject.Find ("bed").transform.localScale = new Vector2(0f,0f);
		Invoke ("glueguneffect4", 1.5f);
	}
	void glueguneffect4 () {
		GameObject.Find ("tap").transform.localScale = new Vector2(1f,1f);
		// The tap image stays for 1.5s, then tapeffect hides it and enables both curtain buttons.
		Invoke ("tapeffect", 1.5f);
	}
	void tapeffect () {
		GameObject.Find ("tap").transform.localScale = new Vector2(0f,0f);
		GameObject.Find ("curtinbtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("curtinbtn2").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Cycles the curtains on each press. Press 1 shows red, press 2 shows blue and enables next,
	/// and press 3 restores the plain curtain and resets the count, so press 4 shows red again.
	/// Once enabled, next stays on.
	/// </summary>
	void curtinbtn () {
		btncounter++;
		if (btncounter == 1) {
			GameObject.Find ("curtin").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("redcurtin").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("bluecurtin").GetComponent<MeshRenderer>().enabled = false;
		}
		if (btncounter == 2) {
			GameObject.Find ("curtin").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("redcurtin").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("bluecurtin").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("next").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			GameObject.Find ("next").GetComponent<tk2dButton>().enabled = true;
		}
		if (btncounter == 3) {
			GameObject.Find ("curtin").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("redcurtin").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("bluecurtin").GetComponent<MeshRenderer>().enabled = false;
			btncounter = 0;
		}
	}

	/// <summary>
	/// Reached by Invoke from cementbtn.
	/// </summary>
	void funnysound () {
		GameObject.Find ("funnysound").GetComponent<AudioSource>().Play();
	}

	void funnysound2 () {
		GameObject.Find ("funnysound4").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Success feedback played at the end of each stage: a particle burst and a sound.
	/// </summary>
	void task (){
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("yee").GetComponent<AudioSource>().Play();
	}

	void next () {
		Selectroom.bedroom = true;
		// Selectroom.bedroom is a static field, so the value set just before this load outlives
		// the scene change.
		Application.LoadLevel (4);
	}


	// Update is called once per frame
	void Update () {
	
	}
}
