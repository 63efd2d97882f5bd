/*
 * Runs a stair-repair scene as a chain of steps. Each button handler starts an iTween move, and
 * that move's oncomplete callback, or a timed Invoke, calls the next method on this object. The
 * screwdriver step runs twice. On the first pass (screwdrivercheck false) it drops naildrop and
 * leads to the two window steps; window2effect then sets the flag, so the second pass leads to the
 * glue gun instead. The glue gun uses glueguncounter to pick one of three targets, one per press,
 * followed by the two bar buttons and finally next. Update fades the first crack once the glue gun
 * sets checkcolor.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every callback handed to iTween or Invoke is named by a string, so renaming any method here
/// silently breaks the step that reaches it by that name.
/// </summary>
public class Stair : MonoBehaviour {
	/// <summary>
	/// Static, so it keeps its value across scene loads, which is why Start clears it. False means
	/// the first screwdriver pass; true means the second pass, after window2effect.
	/// </summary>
	public static bool screwdrivercheck=false;
	/// <summary>
	/// Counts presses handled by gluegunwork. Only the values 1, 2 and 3 have a branch there, one
	/// per glue target.
	/// </summary>
	int glueguncounter;
	/// <summary>
	/// Once set, nothing in this class clears it, so Update keeps lowering the crack alphas every
	/// frame from then on.
	/// </summary>
	bool checkcolor;
	// Use this for initialization
	void Start () {
		// The static flag must be reset here. Otherwise a true value left from an earlier visit
		// would skip the naildrop drop in stoptool and send screwdrivereffect5 straight to the
		// glue gun.
		checkcolor = false;
		screwdrivercheck = false;
		glueguncounter = 0;
		GameObject.Find ("screwdriverbtn").GetComponent<tk2dButton> ().enabled = true;
		// Pulses the button between scale 1 and 1.1 until screwdriverbtn stops the tween. The same
		// pulse pattern marks each active control further down.
		iTween.ScaleTo (GameObject.Find ("screwdriverbtn"), iTween.Hash ("x", 1.1f, 
		                                                                 "y", 1.1f, "time", 0.5f, 
		                                                                 "easetype", iTween.EaseType.easeOutElastic, 
		                                                                 "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Runs on the first screwdriver press. iTween.Stop leaves the button at whatever size the loop
	/// had reached, so scale 1 is restored by hand before the tool slides in to x -0.81 and
	/// screwdrivereffect follows.
	/// </summary>
	void screwdriverbtn() {
		GameObject.Find ("screwdriverbtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("screwdriverbtn"));
		GameObject.Find ("screwdriverbtn").transform.localScale = new Vector2 (1, 1);
		iTween.MoveTo (GameObject.Find ("screwdriver"), iTween.Hash ("x", -0.81f, "delay", 0.4f, "time", 0.8f, "islocal", true, 
		                                                             "easetype", iTween.EaseType.easeOutBack, 
		                                                             "looptype", iTween.LoopType.none
		                                                             , "oncomplete", "screwdrivereffect", "oncompletetarget", gameObject));

	}

	/// <summary>
	/// Reached from both screwdriverbtn and window2effect. Each run enables the screwcold collider
	/// and adds a Drag component to the screwdriver, then pulses the tool.
	/// </summary>
	void screwdrivereffect() {
		GameObject.Find ("screwcold").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("screwdriver").AddComponent<Drag> ();
		iTween.ScaleTo (GameObject.Find ("screwdriver"), iTween.Hash ("x", 1.1f, 
		                                                              "y", 1.1f, "time", 0.5f, 
		                                                              "easetype", iTween.EaseType.easeOutElastic, 
		                                                              "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Runs 2 seconds after screwdrivereffect2. The naildrop fall and funnysound2 happen only on
	/// the first pass. On both passes the tool returns to (-0.56, -1.327) and screwdrivereffect3
	/// re-arms it.
	/// </summary>
	void stoptool() {
		iTween.Stop (GameObject.Find ("screwdriver"));
		GameObject.Find ("screwsound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("screwdriver").transform.localScale = new Vector2 (1, 1);
		if (!Stair.screwdrivercheck) {
						iTween.MoveTo (GameObject.Find ("naildrop"), iTween.Hash ("y", -10f, "delay", 0f, "time", 0.5f, "islocal", true, 
		                                                          "easetype", iTween.EaseType.easeInBack, 
		                                                          "looptype", iTween.LoopType.none));
						GameObject.Find ("funnysound2").GetComponent<AudioSource> ().Play ();
				}
		iTween.MoveTo (GameObject.Find ("screwdriver"), iTween.Hash ("x", -0.56f, "y", -1.327f,"delay", 0.2f, "time", 0.75f, "islocal", true, 
		                                                             "easetype", iTween.EaseType.easeInBack, 
		                                                             "looptype", iTween.LoopType.none
		                                                             , "oncomplete", "screwdrivereffect3", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Run by Invoke from screwdrivereffect4 at 1.7 s, just before the tool starts leaving at 2 s.
	/// </summary>
	void soundoff() {
		GameObject.Find ("screwsound").GetComponent<AudioSource> ().Stop ();
	}
	/// <summary>
	/// Public and not called anywhere in this class. Starts the screw sound and schedules stoptool
	/// by name, so the sound runs for about 2 seconds before stoptool stops it.
	/// </summary>
	public void screwdrivereffect2() {
		GameObject.Find ("screwsound").GetComponent<AudioSource>().Play ();
		Invoke ("stoptool", 2f);
	}
	/// <summary>
	/// Has the same body as screwdrivereffect and serves as the oncomplete target named by
	/// stoptool.
	/// </summary>
	public void screwdrivereffect3() {
		GameObject.Find ("screwcold").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("screwdriver").AddComponent<Drag> ();
		iTween.ScaleTo (GameObject.Find ("screwdriver"), iTween.Hash ("x", 1.1f, 
		                                                              "y", 1.1f, "time", 0.5f, 
		                                                              "easetype", iTween.EaseType.easeOutElastic, 
		                                                              "looptype", iTween.LoopType.pingPong));
		}
	/// <summary>
	/// Public and not called anywhere in this class. Timeline from the call: the sound starts at
	/// once and soundoff runs at 1.7 s. On the first pass only, naildrop falls at 1.8 s and window1
	/// drops to y 0.44 from 2.3 s. On both passes the tool leaves to x 8.21 between 2.0 and 2.8 s,
	/// ending in screwdrivereffect5.
	/// </summary>
	public void screwdrivereffect4() {
		Invoke ("soundoff", 1.7f);
		if (!Stair.screwdrivercheck) {
				iTween.MoveTo (GameObject.Find ("naildrop"), iTween.Hash ("y", -10f, "delay", 1.8f, "time", 0.5f, "islocal", true, 
		                                                          "easetype", iTween.EaseType.easeInBack, 
		                                                          "looptype", iTween.LoopType.none));
		}

		GameObject.Find ("screwsound").GetComponent<AudioSource> ().Play ();
		if (!Stair.screwdrivercheck) {
				iTween.MoveTo (GameObject.Find ("window1"), iTween.Hash ("y", 0.44f, "delay", 2.3f, "time", 0.8f, "islocal", true, 
		                                                         "easetype", iTween.EaseType.easeInBack, 
		                                                         "looptype", iTween.LoopType.none));
		}
		iTween.MoveTo (GameObject.Find ("screwdriver"), iTween.Hash ("x", 8.21f, "delay", 2f, "time", 0.8f, "islocal", true, 
		                                                             "easetype", iTween.EaseType.easeInBack, 
		                                                             "looptype", iTween.LoopType.none
		                                                             , "oncomplete", "screwdrivereffect5", "oncompletetarget", gameObject));
		}
	/// <summary>
	/// Both conditions read the same flag, and nothing between them changes it, so exactly one
	/// branch runs. False re-enables and pulses window1 to start the window steps; true moves on to
	/// the glue gun button.
	/// </summary>
	void screwdrivereffect5() {
		task ();
		GameObject.Find ("funnysound2").GetComponent<AudioSource> ().Play ();
		if (!Stair.screwdrivercheck) {
				GameObject.Find ("window1").GetComponent<tk2dButton> ().enabled = true;
				iTween.ScaleTo (GameObject.Find ("window1"), iTween.Hash ("x", 1.1f, 
		                                                          "y", 1.1f, "time", 0.5f, 
		                                                          "easetype", iTween.EaseType.easeOutElastic, 
		                                                          "looptype", iTween.LoopType.pingPong));
		}
		if (Stair.screwdrivercheck) {
			GameObject.Find("gluegunbtn").GetComponent<tk2dButton>().enabled =true;
			
			iTween.ScaleTo (GameObject.Find ("gluegunbtn"), iTween.Hash ("x", 1.1f,
			                                                             "y", 1.1f, "time", 0.5f,
			                                                             "easetype", iTween.EaseType.easeOutElastic,
			                                                             "looptype", iTween.LoopType.pingPong));
				}
		}

    //window1
    void window1btn() {
		// Disables and settles window1 the same way the other handlers do, then slides it out to x
		// 9.03. window1effect then brings in window2.
		GameObject.Find ("window1").GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("window1"));
		GameObject.Find ("window1").transform.localScale = new Vector2 (1, 1);
		iTween.MoveTo (GameObject.Find ("window1"), iTween.Hash ("x", 9.03f, "delay", 0.2f, "time", 0.8f, "islocal", true, 
		                                                         "easetype", iTween.EaseType.easeInBack, 
		                                                         "looptype", iTween.LoopType.none
		                                                         , "oncomplete", "window1effect", "oncompletetarget", gameObject));

	}
	/// <summary>
	/// Marks the step done with task, then slides window2 in to x 0.41. Its button is only enabled
	/// in window1effect2, after the slide has finished.
	/// </summary>
	void window1effect() {
		task ();
		iTween.MoveTo (GameObject.Find ("window2"), iTween.Hash ("x", 0.41f, "delay", 0.3f, "time", 0.65f, "islocal", true, 
		                                                          "easetype", iTween.EaseType.easeOutBack, 
		                                                          "looptype", iTween.LoopType.none
		                                                          , "oncomplete", "window1effect2", "oncompletetarget", gameObject));
        
    }
	void window1effect2() {
		GameObject.Find ("window2").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("window2"), iTween.Hash ("x", 1.1f, 
		                                                          "y", 1.1f, "time", 0.5f, 
		                                                          "easetype", iTween.EaseType.easeOutElastic, 
		                                                          "looptype", iTween.LoopType.pingPong));
	}
    //window2
    void window2btn() {
		// Once window2 reaches (2.18, 0.9888), window2effect starts the second screwdriver pass.
		GameObject.Find ("window2").GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("window2"));
		GameObject.Find ("window2").transform.localScale = new Vector2 (1, 1);
		iTween.MoveTo (GameObject.Find ("window2"), iTween.Hash ("x", 2.18f, "y", 0.9888f, "delay", 0.2f, "time", 0.8f, "islocal", true, 
		                                                         "easetype", iTween.EaseType.easeInBack, 
		                                                         "looptype", iTween.LoopType.none
		                                                         , "oncomplete", "window2effect", "oncompletetarget", gameObject));

	}
	/// <summary>
	/// Sends the screwdriver in along the same path screwdriverbtn uses, shows all six nails and
	/// enables their colliders, and sets the arrows to scale 0.4. The flag is set last, which makes
	/// stoptool, screwdrivereffect4 and screwdrivereffect5 take their second-pass branches from now
	/// on.
	/// </summary>
	void window2effect() {
		task ();
		iTween.MoveTo (GameObject.Find ("screwdriver"), iTween.Hash ("x", -0.81f, "delay", 0.4f, "time", 0.8f, "islocal", true, 
		                                                             "easetype", iTween.EaseType.easeOutBack, 
		                                                             "looptype", iTween.LoopType.none
		                                                             , "oncomplete", "screwdrivereffect", "oncompletetarget", gameObject));
		GameObject.Find ("nail1").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("nail2").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("nail3").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("nail4").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("nail5").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("nail6").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("nail1").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("nail2").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("nail3").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("nail4").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("nail5").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("nail6").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("nail1arrow").transform.localScale = new Vector2 (0.4f, 0.4f);
		GameObject.Find ("nail2arrow").transform.localScale = new Vector2 (0.4f, 0.4f);
		GameObject.Find ("nail3arrow").transform.localScale = new Vector2 (0.4f, 0.4f);
		GameObject.Find ("nail4arrow").transform.localScale = new Vector2 (0.4f, 0.4f);
		GameObject.Find ("nail5arrow").transform.localScale = new Vector2 (0.4f, 0.4f);
		GameObject.Find ("nail6arrow").transform.localScale = new Vector2 (0.4f, 0.4f);
		screwdrivercheck = true;
	}

    //gluegun
    void gluegunbtn() {
		// Moves the glue gun to x 2.033054. glueguneffect then enables the gun's own button, so
		// the gun itself is the next thing pressed.
		GameObject.Find ("gluegunbtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("gluegunbtn"));
		GameObject.Find ("gluegunbtn").transform.localScale = new Vector2 (1, 1);
		iTween.MoveTo (GameObject.Find ("gluegun"), iTween.Hash ("x", 2.033054f, "delay", 0.4f, "time", 0.8f, "islocal", true, 
		                                                         "easetype", iTween.EaseType.easeOutBack, 
		                                                         "looptype", iTween.LoopType.none
		                                                         , "oncomplete", "glueguneffect", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Start of each glue round. It is reached from gluegunbtn and again after rounds 1 and 2
	/// through gluegunwork4.
	/// </summary>
	void glueguneffect() {
		GameObject.Find ("gluegun").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("gluegun"), iTween.Hash ("x", 1.1f, 
        "y", 1.1f, "time", 0.5f, 
          "easetype", iTween.EaseType.easeOutElastic, 
		                                                          "looptype", iTween.LoopType.pingPong));

	}
	/// <summary>
	/// Each press raises glueguncounter before the branches are checked. For example, the first
	/// press makes it 1 and moves the gun to (-1.156594, -0.7004883), ending in gluegunwork2. The
	/// second press makes it 2 and ends in gluegunwork3; the third makes it 3 and ends in
	/// gluegunwork5.
	/// </summary>
	void gluegunwork() {

		glueguncounter++;
		// The button is turned off on every press. Only glueguneffect turns it back on, and that
		// happens after rounds 1 and 2 but not after round 3.
		GameObject.Find ("gluegun").GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("gluegun"));
		GameObject.Find ("gluegun").transform.localScale = new Vector2 (1, 1);
		if (glueguncounter == 1) {
			iTween.MoveTo (GameObject.Find ("gluegun"), iTween.Hash ("x", -1.156594f, "y",-0.7004883f,"delay", 0.4f, "time", 0.7f, "islocal", true, 
			                                                         "easetype", iTween.EaseType.easeInBack, 
			                                                         "looptype", iTween.LoopType.none
			                                                         , "oncomplete", "gluegunwork2", "oncompletetarget", gameObject));

				}
		if (glueguncounter == 2) {
			iTween.MoveTo (GameObject.Find ("gluegun"), iTween.Hash ("x", -0.8337818f, "y",1.900645f,"delay", 0.4f, "time", 0.7f, "islocal", true, 
			                                                         "easetype", iTween.EaseType.easeInBack, 
			                                                         "looptype", iTween.LoopType.none
			                                                         , "oncomplete", "gluegunwork3", "oncompletetarget", gameObject));
				}

		if (glueguncounter == 3) {
			iTween.MoveTo (GameObject.Find ("gluegun"), iTween.Hash ("x", -0.19f, "y",-0.3f,"delay", 0.4f, "time", 0.7f, "islocal", true, 
			                                                         "easetype", iTween.EaseType.easeInBack, 
			                                                         "looptype", iTween.LoopType.none
			                                                         , "oncomplete", "gluegunwork5", "oncompletetarget", gameObject));
		}
	}
	/// <summary>
	/// Round 1: glue flows while the gun sweeps linearly for 10 s, and crack1layer grows to scale 1
	/// over 10 s starting 0.1 s in. gluegunwork4 runs at 12 s, about 2 s after both tweens have
	/// ended.
	/// </summary>
	void gluegunwork2() {
		GameObject.Find ("gluesound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("gluedrop").GetComponent<ParticleSystem>().Play ();
		iTween.MoveTo (GameObject.Find ("gluegun"), iTween.Hash ("x", 0.6991676f, "y",1.989647f,"delay", 0f, "time", 10f, "islocal", true, 
		                                                         "easetype", iTween.EaseType.linear, 
		                                                         "looptype", iTween.LoopType.none
		                                                         ));
		iTween.ScaleTo (GameObject.Find ("crack1layer"), iTween.Hash ("x", 1f, "y",1f,"delay", 0.1f, "time", 10f, "islocal", true, 
		                                                         "easetype", iTween.EaseType.linear, 
		                                                         "looptype", iTween.LoopType.none
		                                                         ));
		Invoke("gluegunwork4",12f);
		}
	/// <summary>
	/// Round 2: crack2 shrinks to scale 0 between 2 s and 3 s after the call. gluegunwork4 runs at
	/// 3.5 s, after crack2 has gone.
	/// </summary>
	void gluegunwork3() {
		GameObject.Find ("gluesound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("gluedrop").GetComponent<ParticleSystem>().Play ();
		iTween.ScaleTo (GameObject.Find ("crack2"), iTween.Hash ("x", 0f, "y",0f,"time", 1f,"delay", 2f, 
		                                                         "easetype", iTween.EaseType.linear, 
		                                                         "looptype", iTween.LoopType.none
		                                                         ));
		Invoke("gluegunwork4",3.5f);
		}
	/// <summary>
	/// Shared end of rounds 1 and 2. Setting checkcolor starts the crack1 fade in Update. The gun
	/// returns to (2.033054, -0.54), and glueguneffect enables it for the next press.
	/// </summary>
	void gluegunwork4() {
		checkcolor = true;
		GameObject.Find ("gluedrop").GetComponent<ParticleSystem>().Stop ();
		GameObject.Find ("gluesound").GetComponent<AudioSource>().Stop ();
		iTween.MoveTo (GameObject.Find ("gluegun"), iTween.Hash ("x", 2.033054f, "y",-0.54f, "delay", 0.3f, "time", 0.8f, "islocal", true, 
		                                                         "easetype", iTween.EaseType.easeOutBack, 
		                                                         "looptype", iTween.LoopType.none
		                                                         , "oncomplete", "glueguneffect", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Round 3 follows the same timing as round 2 but works on crack3, and it ends in gluegunwork6,
	/// which takes the gun away instead of returning it.
	/// </summary>
	void gluegunwork5() {
		GameObject.Find ("gluesound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("gluedrop").GetComponent<ParticleSystem>().Play ();
		iTween.ScaleTo (GameObject.Find ("crack3"), iTween.Hash ("x", 0f, "y",0f,"time", 1f,"delay", 2f, 
		                                                         "easetype", iTween.EaseType.linear, 
		                                                         "looptype", iTween.LoopType.none
		                                                         ));
		Invoke("gluegunwork6",3.5f);
		}
	/// <summary>
	/// Stops the glue and slides the gun out to x 8.45. gluegunwork7 then makes bar1 the active
	/// control.
	/// </summary>
	void gluegunwork6() {
		GameObject.Find ("gluedrop").GetComponent<ParticleSystem>().Stop ();
		GameObject.Find ("gluesound").GetComponent<AudioSource>().Stop ();
		iTween.MoveTo (GameObject.Find ("gluegun"), iTween.Hash ("x", 8.45f,  "delay", 0.3f, "time", 0.8f, "islocal", true, 
		                                                         "easetype", iTween.EaseType.easeOutBack, 
		                                                         "looptype", iTween.LoopType.none
		                                                         , "oncomplete", "gluegunwork7", "oncompletetarget", gameObject));
	}
    /// <summary>
    /// Marks the glue step done with task and pulses bar1 as the next control.
    /// </summary>
    void gluegunwork7() {
		task ();
		GameObject.Find ("bar1").GetComponent<tk2dButton> ().enabled = true;
        iTween.ScaleTo (GameObject.Find ("bar1"), iTween.Hash ("x", 1.1f,
        "y", 1.1f, "time", 0.5f,
          "easetype", iTween.EaseType.easeOutElastic,
        "looptype", iTween.LoopType.pingPong));
    }
    //bar1
    void bar1btn() {
		// Snaps bar1 straight to a fixed local position and a 21.828 degree tilt, without a tween,
		// then activates bar2 and marks the step done.
		GameObject.Find ("bar1").GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("bar1"));
		GameObject.Find ("bar1").transform.localScale = new Vector2 (1, 1);
		GameObject.Find ("bar1").transform.localPosition = new Vector2 (3.053314f, -2.208018f);
		GameObject.Find ("bar1").transform.localRotation=Quaternion.Euler (0, 0, 21.828f);
		GameObject.Find ("bar2").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("bar2"), iTween.Hash ("x", 1.1f,
         "y", 1.1f, "time", 0.5f,
		                                                       "easetype", iTween.EaseType.easeOutElastic,
		                                                       "looptype", iTween.LoopType.pingPong));
		task ();
		}
    //bar2
    void bar2btn() {
		// Snaps bar2 to its fixed pose with a -19.61 degree tilt. It then sets next's sprite to
		// opaque white and enables its button, which makes next the final control.
		GameObject.Find ("bar2").GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("bar2"));
		GameObject.Find ("bar2").transform.localScale = new Vector2 (1, 1);
		GameObject.Find ("bar2").transform.localPosition = new Vector2 (3.929611f, -2.211698f);
		GameObject.Find ("bar2").transform.localRotation=Quaternion.Euler (0, 0, -19.61f);
		task ();
		GameObject.Find ("next").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
		}
	/// <summary>
	/// Shared feedback for a finished step: plays the taskparticles effect and the yee sound. It
	/// runs once per completed step, including both bar presses.
	/// </summary>
	void task() {
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("yee").GetComponent<AudioSource> ().Play ();
		}

    //next
    void next () {
		// Sets the static Selectroom.stair flag before leaving, then loads the scene at build
		// index 4.
		Selectroom.stair = true;
		Application.LoadLevel (4);
		}
    //update
    void Update () {
		// The fade is counted in frames, not seconds, so how long it lasts depends on frame rate.
		// Example: starting from alpha 1, crack1layer reaches 0.1 after about 180 frames (0.9 /
		// 0.005), roughly 3 s at 60 fps, and both renderers are then hidden.
		if (checkcolor) {
			// The colour is rebuilt with RGB fixed at 1, so any tint on either sprite is replaced
			// by white while only the alpha drops.
			GameObject.Find ("crack1layer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("crack1layer").GetComponent<tk2dSprite> ().color.a - 0.005f);
			GameObject.Find ("crack1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("crack1").GetComponent<tk2dSprite> ().color.a - 0.005f);
			// Only crack1layer's alpha is tested; crack1 is hidden at the same moment, whatever
			// its own alpha is.
			if (GameObject.Find ("crack1layer").GetComponent<tk2dSprite> ().color.a <= 0.1f) {
				GameObject.Find ("crack1").GetComponent<MeshRenderer> ().enabled = false;
				GameObject.Find ("crack1layer").GetComponent<MeshRenderer> ().enabled = false;
			}
		}
		}
}
