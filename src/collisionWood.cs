/*
 * Reacts to 2D collisions on this object to drive three minigame flows. In level 6, each of ball1
 * to ball6 that touches it lands on the tray, counts toward woodcnt1, and passes its collider on
 * to the next ball; at six, ballcheck hands off to CookingScene3. In any level, a branch contact
 * runs chop and then the matching brN, which starts a timed chain: audiostop, then dragadd123,
 * then drageffect, which returns the axe and counts a cycle toward axerchecker. Chainsaw contacts
 * count toward chainsawchecker's handoff to SculptureScene.
 */
using UnityEngine;

public class collisionWood: MonoBehaviour {
	
	/// <summary>
	/// Only woodcnt1 is read or changed anywhere in this class; each ball branch adds one to it.
	/// </summary>
	int woodcnt1;			//for ball wood 1
	int woodcnt2;
	int woodcnt3;
	int woodcnt4;
	int woodcnt5;

	int woodcnt6;
	int woodcnt7;
	int woodcnt8;
	int woodcnt9;
	int woodcnt10;

	/// <summary>
	/// Both counters are reset only in Start, so they keep counting for the whole life of the
	/// component.
	/// </summary>
	int chainsawcounter;
	int axecounter;

	private void chainsawchecker(){
		// Only exactly ten triggers the handoff; each chainsaw contact with the wood counts one.
		if (chainsawcounter==10) {
			// Past ten the counter keeps rising but never equals ten again, so this handoff runs
			// once.
			Destroy (GameObject.Find("chainsaw").GetComponent<Drag>());
			GameObject.Find ("SculptureScene").GetComponent<SculptureScene> ().chainsaweffect2 ();
		}
	}
	private void axerchecker(){
		// axecounter rises only in drageffect. On the fifth cycle, the Drag that drageffect has
		// just added is destroyed again. Only levels 6 and 7 get a scene callback; in any other
		// level the axe just loses its Drag.
		if (axecounter==5) {
			Destroy (GameObject.Find("axe").GetComponent<Drag>());
			if (Application.loadedLevel == 6) {
				GameObject.Find ("SculptureScene2").GetComponent<SculptureScene2> ().axeeffect2 ();
			}
			if (Application.loadedLevel == 7) {
				GameObject.Find ("SculptureScene3").GetComponent<SculptureScene3> ().axeeffect2 ();
			}
		}
	}

	/// <summary>
	/// Start is the only place the counters are reset, so every count starts from zero when the
	/// component starts.
	/// </summary>
	void Start () {
		woodcnt1=0;
		woodcnt2=0;
		woodcnt3=0;
		woodcnt4=0;
		woodcnt5=0;
		woodcnt6=0;
		woodcnt7=0;
		woodcnt8=0;
		woodcnt9=0;
		woodcnt10=0;
		chainsawcounter = 0;
		axecounter = 0;
	}
	private void ballcheck(){
		// The six ball branches each add one, so a trail of ball1 through ball6 makes this exactly
		// six. A seventh count would give 7, and the handoff would not run again.
		if(woodcnt1==6){
			// Setting alpha to 0 hides arrow3 without disabling it.
			GameObject.Find("arrow3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			Destroy(GameObject.Find("spoon").GetComponent<Drag>());
			GameObject.Find("CookingScene3").GetComponent<CookingScene3>().spooneffect3();
			}
	}
	void OnCollisionEnter2D(Collision2D other){
		
		// Logs the name of every contact, whether or not any branch below matches it.
		Debug.Log("Trigger "+other.gameObject.name);
		// Ball drops are handled only in level 6; the axe's branch hits below in any level.
		if (Application.loadedLevel==6) {
			// Each ball branch follows this pattern: it turns off its own BoxCollider2D and turns
			// on the next ball's, so the same ball cannot count twice and the next ball can now
			// collide.
			if (other.gameObject.name == "ball1") {
				GameObject.Find ("dropdown").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("traycolder").GetComponent<BoxCollider2D> ().enabled=false;
				GameObject.Find ("ball1").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("ball2").GetComponent<BoxCollider2D> ().enabled = true;
				GameObject.Find ("cold").GetComponent<BoxCollider2D> ().enabled = true;
				// The pingPong loop keeps the next ball pulsing, and nothing in this class stops
				// it.
				iTween.ScaleTo(GameObject.Find("ball2"), iTween.Hash("x",0.75f,"y",0.75f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic,"looptype", iTween.LoopType.pingPong));

				// Reparenting comes first so that the islocal MoveTo coordinates are relative to
				// the tray, which gives each ball its own fixed spot there.
				GameObject.Find("ball1").GetComponent<tk2dSprite>().transform.parent=GameObject.Find("tray").transform;
				iTween.MoveTo(GameObject.Find("ball1"),iTween.Hash("x",-1.155044f,"y",0.01f,"time",0.5f,"islocal",true,"easeType", iTween.EaseType.linear));

				woodcnt1++;

				ballcheck ();
			}
			if (other.gameObject.name == "ball2") {
				GameObject.Find ("dropdown").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("traycolder").GetComponent<BoxCollider2D> ().enabled=false;
				GameObject.Find ("ball2").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("ball3").GetComponent<BoxCollider2D> ().enabled = true;
				GameObject.Find ("cold").GetComponent<BoxCollider2D> ().enabled = true;
				iTween.ScaleTo(GameObject.Find("ball3"), iTween.Hash("x",0.75f,"y",0.75f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic,"looptype", iTween.LoopType.pingPong));

				GameObject.Find("ball2").GetComponent<tk2dSprite>().transform.parent=GameObject.Find("tray").transform;
				iTween.MoveTo(GameObject.Find("ball2"),iTween.Hash("x",0.1972993f,"y",0.37f,"time",0.5f,"islocal",true,"easeType", iTween.EaseType.linear));

				woodcnt1++;

				ballcheck ();
			}
			if (other.gameObject.name == "ball3") {
				GameObject.Find ("dropdown").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("traycolder").GetComponent<BoxCollider2D> ().enabled=false;
				GameObject.Find ("ball3").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("ball4").GetComponent<BoxCollider2D> ().enabled = true;
				GameObject.Find ("cold").GetComponent<BoxCollider2D> ().enabled = true;
				iTween.ScaleTo(GameObject.Find("ball4"), iTween.Hash("x",0.75f,"y",0.75f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic,"looptype", iTween.LoopType.pingPong));

				GameObject.Find("ball3").GetComponent<tk2dSprite>().transform.parent=GameObject.Find("tray").transform;
				iTween.MoveTo(GameObject.Find("ball3"),iTween.Hash("x",0.2757533f,"y",-0.18f,"time",0.5f,"islocal",true,"easeType", iTween.EaseType.linear));

				woodcnt1++;

				ballcheck ();
			}
			if (other.gameObject.name == "ball4") {
				GameObject.Find ("dropdown").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("traycolder").GetComponent<BoxCollider2D> ().enabled=false;
				GameObject.Find ("ball4").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("ball5").GetComponent<BoxCollider2D> ().enabled = true;
				GameObject.Find ("cold").GetComponent<BoxCollider2D> ().enabled = true;
				iTween.ScaleTo(GameObject.Find("ball5"), iTween.Hash("x",0.75f,"y",0.75f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic,"looptype", iTween.LoopType.pingPong));

				GameObject.Find("ball4").GetComponent<tk2dSprite>().transform.parent=GameObject.Find("tray").transform;
				iTween.MoveTo(GameObject.Find("ball4"),iTween.Hash("x",-0.4669104f,"y",-0.2f,"time",0.5f,"islocal",true,"easeType", iTween.EaseType.linear));

				woodcnt1++;

				ballcheck ();
			}
			if (other.gameObject.name == "ball5") {
				GameObject.Find ("dropdown").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("traycolder").GetComponent<BoxCollider2D> ().enabled=false;
				GameObject.Find ("ball5").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("ball6").GetComponent<BoxCollider2D> ().enabled = true;
				GameObject.Find ("cold").GetComponent<BoxCollider2D> ().enabled = true;
				iTween.ScaleTo(GameObject.Find("ball6"), iTween.Hash("x",0.75f,"y",0.75f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic,"looptype", iTween.LoopType.pingPong));

				GameObject.Find("ball5").GetComponent<tk2dSprite>().transform.parent=GameObject.Find("tray").transform;
				iTween.MoveTo(GameObject.Find("ball5"),iTween.Hash("x",-0.5113344f,"y",0.38f,"time",0.5f,"islocal",true,"easeType", iTween.EaseType.linear));

				woodcnt1++;

				ballcheck ();
			}
			// As the last ball, ball6 enables no successor and turns cold's collider off rather
			// than on.
			if (other.gameObject.name == "ball6") {
				GameObject.Find ("dropdown").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("traycolder").GetComponent<BoxCollider2D> ().enabled=false;
				GameObject.Find ("ball6").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("cold").GetComponent<BoxCollider2D> ().enabled = false;

				GameObject.Find("ball6").GetComponent<tk2dSprite>().transform.parent=GameObject.Find("tray").transform;
				iTween.MoveTo(GameObject.Find("ball6"),iTween.Hash("x",0.8845803f,"y",0.05f,"time",0.5f,"islocal",true,"easeType", iTween.EaseType.linear));

				woodcnt1++;

				ballcheck ();
			}
		}
		// The branch names are checked in every level. Each hit removes the axe's Drag in chop
		// before the branch falls in brN.
		if (other.gameObject.name == "branch1") { chop (); br1 (); }
		if (other.gameObject.name == "branch2") { chop (); br2 (); }
		if (other.gameObject.name == "branch3") { chop (); br3 (); }
		if (other.gameObject.name == "branch4") { chop (); br4 (); }
		if (other.gameObject.name == "branch5") { chop (); br5 (); }
		if (other.gameObject.name == "chainsaw") { chainsawcounter++; chainsawchecker (); }
	}

	// Starts the axe's chop as SculptureScene's axe1 does; audiostop stops it and drageffect gives
	// the axe its Drag back.
	void chop(){
		// Removing Drag stops the axe from being dragged while it swings; drageffect adds a new
		// Drag later.
		Destroy (GameObject.Find ("axe").GetComponent<Drag> ());
		GameObject.Find ("axesound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("axeparticals").GetComponent<ParticleSystem> ().Play ();
		// pingPong makes the swing repeat; it keeps going until audiostop calls iTween.Stop 0.1 s
		// later.
		iTween.RotateTo (GameObject.Find ("axe"), iTween.Hash ("z", 23.1736f, "time", 0.15f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	//Branch1
	void  br1(){
		// The branch falls to a fixed point over one second and does not loop.
		iTween.MoveTo(GameObject.Find("branch1"),iTween.Hash("x",-0.2833827f,"y",-7.6f,"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
		// Invoke finds the method by its string name, so renaming audiostop breaks this chain
		// without any compiler error.
		Invoke("audiostop",0.1f);
		// Each brN sets its own GameManager flag and hides its own arrow sprite by setting alpha
		// to 0.
		GameManager.Instance.test1 = true;
		GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
	}
		
	//Branch2
	void br2(){
		iTween.MoveTo(GameObject.Find("branch2"),iTween.Hash("x",0.00762558f,"y",-11.73f,"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
		Invoke("audiostop",0.1f);
		GameManager.Instance.test2 = true;
		GameObject.Find("arrow2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
	}

	//Branch3
	void br3(){
		iTween.MoveTo(GameObject.Find("branch3"),iTween.Hash("x",-1.991674f,"y",-10.9f,"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
		Invoke("audiostop",0.1f);
		GameManager.Instance.test3 = true;
		GameObject.Find("arrow3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
	}

	//Branch4
	void br4(){
		iTween.MoveTo(GameObject.Find("branch4"),iTween.Hash("x",-1.575115f,"y",-9.54f,"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
		Invoke("audiostop",0.1f);
		GameManager.Instance.test4 = true;
		GameObject.Find("arrow4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
	}

	//Branch5
	void br5(){
		iTween.MoveTo(GameObject.Find("branch5"),iTween.Hash("x",1.198127f,"y",-10.96f,"time",1f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
		Invoke("audiostop",0.1f);
		GameManager.Instance.test5 = true;
		GameObject.Find("arrow5").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
	}
	void audiostop(){
		// iTween.Stop ends every tween on the axe, including the swing and any scale pulse left
		// over from an earlier drageffect.
		iTween.Stop (GameObject.Find ("axe"));
		// Snaps the axe back to 66 degrees on z, whatever point the swing had reached.
		GameObject.Find("axe").transform.localRotation = Quaternion.Euler(0,0,66);
		GameObject.Find ("axeparticals").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("axesound").GetComponent<AudioSource>().Stop();

		// The string Invoke has the same renaming risk as the one in brN.
		Invoke("dragadd123",0.2f);
	}
	void dragadd123(){
		// iTween calls drageffect by name on this gameObject when the move ends. With the earlier
		// delays, the axe reaches its fixed spot about 0.8 s after the hit (0.1 + 0.2 + 0.5 s).
		iTween.MoveTo(GameObject.Find("axe"),iTween.Hash("x", -2.318696f, "y", -0.2344767f, "time",0.5f,"delay",0f, "easetype",iTween.EaseType.easeInBack,"oncomplete","drageffect","oncompletetarget",gameObject));
	}
	void drageffect(){
		// Adds back the Drag that chop removed, so each chop cycle removes one Drag and adds one.
		GameObject.Find ("axe").AddComponent<Drag> ();
		iTween.ScaleTo(GameObject.Find("axe"), iTween.Hash("x",0.75f,"y",0.75f,"time",0.5f,"easetype", iTween.EaseType.easeInElastic,"looptype", iTween.LoopType.pingPong));
		// The count goes up only after the axe has returned, so a cycle counts when it finishes
		// and not when it is hit.
		axecounter++;
		axerchecker ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
