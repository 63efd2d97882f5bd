/*
 * Runs a tap sequence in which a plate slides to a stop, a tap button is enabled, and each press
 * pours lava, grows a layer and, a little later, enables the following tap. One counter,
 * tapcounter, drives everything: each method branches on its value, so tapbtn must raise it before
 * tapeffect and plateEffect read it. After taps 3, 6 and 9 the next button appears, and platemove
 * sends the plate to its next stop. After the eleventh tap a particle burst and sound play, and
 * next2 loads the following scene. Every object is looked up with GameObject.Find on each call, so
 * the scene's object names must match these strings.
 */
using UnityEngine;
using System.Collections;
public class Robot3 : MonoBehaviour {
	/// <summary>
	/// Number of tap presses so far, from 0 up to 11. It chooses which tap, lava, layer and plate
	/// stop each method acts on. Taps cycle as (tapcounter - 1) % 3 + 1, so press 5 gives 4 % 3 + 1
	/// = 2 and uses tap2 and lava2. The layer number equals the counter itself.
	/// </summary>
	int tapcounter;
	void Start () {
		// Zero makes the first plateEffect call, when the plate arrives, enable tap1.
		tapcounter = 0;
		// Slides the plate to x=0 over 8 seconds at constant speed. When iTween finishes it sends
		// plateEffect to this object by name, so renaming that method stops the sequence from ever
		// starting.
		iTween.MoveTo(GameObject.Find ("plate"), iTween.Hash("x",0.0f,"delay",0.0f,"time",8.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","plateEffect","oncompletetarget",this.gameObject));
	}
	/// <summary>
	/// Takes the next button out of use. Only when a group of three taps has just finished (counter
	/// 3, 6 or 9) does it slide the plate to its next stop; at other counter values it only hides
	/// the button and the plate stays where it is. Each plate move ends in plateEffect, which
	/// enables the first tap of the new group. Nothing in this class calls this method.
	/// </summary>
	void platemove () {
		GameObject.Find ("next").GetComponent<tk2dButton>().enabled=false;
		// Moving the button to x=6 takes it out of view; tapeffect brings it back to x=4.297.
		GameObject.Find ("next").transform.localPosition=new Vector2 (6.0f, 1.154f);
		// Plate stops are x=10.9 after tap 3, x=22.04 after tap 6 and x=28.5 after tap 9. Every
		// move takes 8 seconds, so the speed changes with the distance: 10.9, then 11.14, then
		// 6.46 units.
		if (tapcounter==3) {
			iTween.MoveTo(GameObject.Find ("plate"), iTween.Hash("x",10.9f,"time",8.0f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","plateEffect","oncompletetarget",this.gameObject));
		}
		if (tapcounter==6) {
			iTween.MoveTo(GameObject.Find ("plate"), iTween.Hash("x",22.04f,"time",8.0f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","plateEffect","oncompletetarget",this.gameObject));
		}
		if (tapcounter==9) {
			iTween.MoveTo(GameObject.Find ("plate"), iTween.Hash("x",28.5f,"time",8.0f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","plateEffect","oncompletetarget",this.gameObject));
		}
	}
	/// <summary>
	/// Shows the arrow for the tap the next press will use (alpha 1) and enables that tap's button.
	/// The counter here is the number of presses already made, so 0 enables tap1 and 4 enables tap2
	/// for press 5. It runs when the plate arrives and from tapeffect between taps of a group.
	/// Values outside 0–10 match no branch, so after the eleventh press no tap is enabled again.
	/// </summary>
	void plateEffect(){
		if (tapcounter==0) {
			GameObject.Find ("tap1arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("tap1").GetComponent<tk2dButton>().enabled=true;
		}
		if (tapcounter==1) {
			GameObject.Find ("tap2arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("tap2").GetComponent<tk2dButton>().enabled=true;
		}
		if (tapcounter==2) {
			GameObject.Find ("tap3arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("tap3").GetComponent<tk2dButton>().enabled=true;
		}
		if (tapcounter==3) {
			GameObject.Find ("tap1arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("tap1").GetComponent<tk2dButton>().enabled=true;
		}
		if (tapcounter==4) {
			GameObject.Find ("tap2arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("tap2").GetComponent<tk2dButton>().enabled=true;
		}
		if (tapcounter==5) {
			GameObject.Find ("tap3arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("tap3").GetComponent<tk2dButton>().enabled=true;
		}
		if (tapcounter==6) {
			GameObject.Find ("tap1arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("tap1").GetComponent<tk2dButton>().enabled=true;
		}
		if (tapcounter==7) {
			GameObject.Find ("tap2arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("tap2").GetComponent<tk2dButton>().enabled=true;
		}
		if (tapcounter==8) {
			GameObject.Find ("tap3arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("tap3").GetComponent<tk2dButton>().enabled=true;
		}
		if (tapcounter==9) {
			GameObject.Find ("tap1arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("tap1").GetComponent<tk2dButton>().enabled=true;
		}
		if (tapcounter==10) {
			GameObject.Find ("tap2arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("tap2").GetComponent<tk2dButton>().enabled=true;
		}
	}
	/// <summary>
	/// Counts the press, then handles the tap it belongs to. It disables that tap's button so it
	/// cannot be pressed again while the effect runs, hides its arrow with alpha 0, and tips it to
	/// -90 degrees over 0.5 s. It then starts the matching lava particles and starts tapeffect. A
	/// counter above 11 matches no branch.
	/// </summary>
	void tapbtn () {
		// Raised before the branches, so the first press runs the tapcounter==1 branch.
		tapcounter++;
		if (tapcounter==1) {
			GameObject.Find ("tap1").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find ("tap1arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			iTween.RotateTo(GameObject.Find ("tap1"), iTween.Hash("z",-90.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava1").GetComponent<ParticleSystem> ().Play();
			// Started by name. The coroutine reads tapcounter only after its waits, which works
			// because the tap buttons stay disabled until it enables the next one.
			StartCoroutine ("tapeffect");
		}
		if (tapcounter==2) {
			GameObject.Find ("tap2").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find ("tap2arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			iTween.RotateTo(GameObject.Find ("tap2"), iTween.Hash("z",-90.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava2").GetComponent<ParticleSystem> ().Play();
			StartCoroutine ("tapeffect");
		}
		if (tapcounter==3) {
			GameObject.Find ("tap3").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find ("tap3arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			iTween.RotateTo(GameObject.Find ("tap3"), iTween.Hash("z",-90.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava3").GetComponent<ParticleSystem> ().Play();
			StartCoroutine ("tapeffect");
		}
		if (tapcounter==4) {
			GameObject.Find ("tap1").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find ("tap1arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			iTween.RotateTo(GameObject.Find ("tap1"), iTween.Hash("z",-90.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava1").GetComponent<ParticleSystem> ().Play();
			StartCoroutine ("tapeffect");
		}
		if (tapcounter==5) {
			GameObject.Find ("tap2").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find ("tap2arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			iTween.RotateTo(GameObject.Find ("tap2"), iTween.Hash("z",-90.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava2").GetComponent<ParticleSystem> ().Play();
			StartCoroutine ("tapeffect");
		}
		if (tapcounter==6) {
			GameObject.Find ("tap3").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find ("tap3arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			iTween.RotateTo(GameObject.Find ("tap3"), iTween.Hash("z",-90.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava3").GetComponent<ParticleSystem> ().Play();
			StartCoroutine ("tapeffect");
		}
		if (tapcounter==7) {
			GameObject.Find ("tap1").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find ("tap1arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			iTween.RotateTo(GameObject.Find ("tap1"), iTween.Hash("z",-90.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava1").GetComponent<ParticleSystem> ().Play();
			StartCoroutine ("tapeffect");
		}
		if (tapcounter==8) {
			GameObject.Find ("tap2").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find ("tap2arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			iTween.RotateTo(GameObject.Find ("tap2"), iTween.Hash("z",-90.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava2").GetComponent<ParticleSystem> ().Play();
			StartCoroutine ("tapeffect");
		}
		if (tapcounter==9) {
			GameObject.Find ("tap3").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find ("tap3arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			iTween.RotateTo(GameObject.Find ("tap3"), iTween.Hash("z",-90.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava3").GetComponent<ParticleSystem> ().Play();
			StartCoroutine ("tapeffect");
		}
		if (tapcounter==10) {
			GameObject.Find ("tap1").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find ("tap1arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			iTween.RotateTo(GameObject.Find ("tap1"), iTween.Hash("z",-90.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava1").GetComponent<ParticleSystem> ().Play();
			StartCoroutine ("tapeffect");
		}
		if (tapcounter==11) {
			GameObject.Find ("tap2").GetComponent<tk2dButton>().enabled=false;
			GameObject.Find ("tap2arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			iTween.RotateTo(GameObject.Find ("tap2"), iTween.Hash("z",-90.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava2").GetComponent<ParticleSystem> ().Play();
			StartCoroutine ("tapeffect");
		}
	}
	/// <summary>
	/// Timeline after each press: 0.7 s later the layer numbered like the counter scales to 1 by 1
	/// over 2 s. 1.6 s after that, 2.3 s after the press, the tap rotates back to 0 degrees and its
	/// lava stops. Then it hands on: within a group it calls plateEffect to enable the next tap. At
	/// 3, 6 and 9 it instead enables the next button and moves it into view. At 11 it schedules
	/// nexteffect one second later.
	/// </summary>
	IEnumerator tapeffect(){
		yield return new WaitForSeconds(0.7f);
		if (tapcounter==1) {
			iTween.ScaleTo (GameObject.Find ("layer1"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 2.0f, "delay", 0.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		}
		if (tapcounter==2) {
			iTween.ScaleTo (GameObject.Find ("layer2"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 2.0f, "delay", 0.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		}
		if (tapcounter==3) {
			iTween.ScaleTo (GameObject.Find ("layer3"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 2.0f, "delay", 0.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		}
		if (tapcounter==4) {
			iTween.ScaleTo (GameObject.Find ("layer4"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 2.0f, "delay", 0.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		}
		if (tapcounter==5) {
			iTween.ScaleTo (GameObject.Find ("layer5"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 2.0f, "delay", 0.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		}
		if (tapcounter==6) {
			iTween.ScaleTo (GameObject.Find ("layer6"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 2.0f, "delay", 0.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		}
		if (tapcounter==7) {
			iTween.ScaleTo (GameObject.Find ("layer7"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 2.0f, "delay", 0.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		}
		if (tapcounter==8) {
			iTween.ScaleTo (GameObject.Find ("layer8"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 2.0f, "delay", 0.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		}
		if (tapcounter==9) {
			iTween.ScaleTo (GameObject.Find ("layer9"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 2.0f, "delay", 0.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		}
		if (tapcounter==10) {
			iTween.ScaleTo (GameObject.Find ("layer10"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 2.0f, "delay", 0.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		}
		if (tapcounter==11) {
			iTween.ScaleTo (GameObject.Find ("layer11"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 2.0f, "delay", 0.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
		}
		// This wait ends 2.3 s after the press, while the layer's scale, which runs from 0.7 s to
		// 2.7 s, is still going. So the tap resets and the next tap is enabled before the layer
		// finishes growing.
		yield return new WaitForSeconds(1.6f);
		if (tapcounter==1) {
			iTween.RotateTo(GameObject.Find ("tap1"), iTween.Hash("z",0.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava1").GetComponent<ParticleSystem> ().Stop();
			plateEffect ();
		}
		if (tapcounter==2) {
			iTween.RotateTo(GameObject.Find ("tap2"), iTween.Hash("z",0.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava2").GetComponent<ParticleSystem> ().Stop();
			plateEffect ();
		}
		if (tapcounter==3) {
			iTween.RotateTo(GameObject.Find ("tap3"), iTween.Hash("z",0.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava3").GetComponent<ParticleSystem> ().Stop();
			// End of a group: plateEffect is not called here, so the next tap stays disabled until
			// platemove moves the plate and the plate's oncomplete calls plateEffect.
			GameObject.Find ("next").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find ("next").transform.localPosition=new Vector2 (4.297f, 1.154f);
		}
		if (tapcounter==4) {
			iTween.RotateTo(GameObject.Find ("tap1"), iTween.Hash("z",0.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava1").GetComponent<ParticleSystem> ().Stop();
			plateEffect ();
		}
		if (tapcounter==5) {
			iTween.RotateTo(GameObject.Find ("tap2"), iTween.Hash("z",0.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava2").GetComponent<ParticleSystem> ().Stop();
			plateEffect ();
		}
		if (tapcounter==6) {
			iTween.RotateTo(GameObject.Find ("tap3"), iTween.Hash("z",0.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava3").GetComponent<ParticleSystem> ().Stop();
			GameObject.Find ("next").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find ("next").transform.localPosition=new Vector2 (4.297f, 1.154f);
		}
		if (tapcounter==7) {
			iTween.RotateTo(GameObject.Find ("tap1"), iTween.Hash("z",0.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava1").GetComponent<ParticleSystem> ().Stop();
			plateEffect ();
		}
		if (tapcounter==8) {
			iTween.RotateTo(GameObject.Find ("tap2"), iTween.Hash("z",0.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava2").GetComponent<ParticleSystem> ().Stop();
			plateEffect ();
		}
		if (tapcounter==9) {
			iTween.RotateTo(GameObject.Find ("tap3"), iTween.Hash("z",0.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava3").GetComponent<ParticleSystem> ().Stop();
			GameObject.Find ("next").GetComponent<tk2dButton>().enabled=true;
			GameObject.Find ("next").transform.localPosition=new Vector2 (4.297f, 1.154f);
		}
		if (tapcounter==10) {
			iTween.RotateTo(GameObject.Find ("tap1"), iTween.Hash("z",0.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava1").GetComponent<ParticleSystem> ().Stop();
			plateEffect ();
		}
		if (tapcounter==11) {
			iTween.RotateTo(GameObject.Find ("tap2"), iTween.Hash("z",0.0f,"time",0.5f,"delay",0.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("lava2").GetComponent<ParticleSystem> ().Stop();
			// Last press: neither the next button nor another tap is enabled. Instead nexteffect
			// is invoked by name after 1 s.
			Invoke ("nexteffect",1.0f);
		}
	}
	/// <summary>
	/// Moves next2 into view at (3.68, -2.39) and plays the completion effects through task.
	/// </summary>
	void nexteffect () {
		GameObject.Find ("next2").transform.localPosition=new Vector2 (3.68f, -2.39f);
		task ();
	}
	/// <summary>
	/// Loads the scene whose build index is one above the current scene's.
	/// </summary>
	void next2 () {
		Application.LoadLevel (Application.loadedLevel+1);
		}
		/// <summary>
		/// Plays the taskparticles particle system and the AudioSource on yee. Both objects are
		/// found by name each time it runs.
		/// </summary>
		void task(){
			GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("yee").GetComponent<AudioSource> ().Play ();
		}
	void Update () {
	}
}
