/*
 * Runs a story scene as a chain of iTween tweens, each started from the previous tween's
 * oncomplete callback, which iTween finds by method name on this object. The story text scrolls
 * for 60 seconds, then the frame slides off and the napkin slides in and becomes draggable.
 * napkineffect2 is the one step no callback here starts; once it is called, the napkin leaves, sad
 * swaps to smile, effects play and the next button turns on.
 */
using UnityEngine;
using System.Collections;

public class StoryScn : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine("blink");
		iTween.ScaleTo(GameObject.Find("sad"),iTween.Hash("x",0.8f,"delay",0.1f,"time",0.5f,"easetype",iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.pingPong));
		iTween.ShakeScale(GameObject.Find ("sad"), iTween.Hash("x",0.07f,"y", 0.03f, "delay", 0.0f, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.pingPong) );
		// Rises linearly to y 5.75 over 60 seconds, and only then does storyeffect begin the rest
		// of the chain.
		iTween.MoveTo(GameObject.Find("story"), iTween.Hash("y",5.75f,"delay",0f,"time",60f,"easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.none,"oncomplete","storyeffect","oncompletetarget", this.gameObject));
	}
	
	private void storyeffect(){
		iTween.Stop (GameObject.Find ("story"));
		// Skip is hidden once the scroll has run its course.
		GameObject.Find("skip").SetActive(false);
		iTween.MoveTo(GameObject.Find("frame"), iTween.Hash("x",-7.93f,"delay",0f,"time",0.5f,"easetype", iTween.EaseType.easeInBack, "looptype",iTween.LoopType.none,"oncomplete","storyeffect2","oncompletetarget", this.gameObject));
	}
	private void storyeffect2(){
		iTween.MoveTo(GameObject.Find("napkin"), iTween.Hash("x",3.67f,"delay",0.3f,"time",0.5f,"easetype", iTween.EaseType.easeOutBack, "looptype",iTween.LoopType.none,"oncomplete","napkineffect","oncompletetarget", this.gameObject));
	}
	private void napkineffect(){
		// These are added only after the slide-in ends, so the napkin can't be dragged mid-tween.
		GameObject.Find("napkin").AddComponent<Drag>();
		GameObject.Find ("napkin").AddComponent<ScaleBtnEffect>();
	}

	public void napkineffect2(){
		iTween.MoveTo(GameObject.Find("napkin"), iTween.Hash("x",6.89f,"delay",0.3f,"time",0.5f,"easetype", iTween.EaseType.easeInBack, "looptype",iTween.LoopType.none,"oncomplete","napkineffect3","oncompletetarget", this.gameObject));
	}
	private void napkineffect3(){
		GameObject.Find ("sad").SetActive (false);
		GameObject.Find ("smile").transform.localScale = new Vector2 (1, 1);
		task ();
		// Next stays unusable until this last step turns it opaque and enables its button.
		GameObject.Find ("next").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;

	}
	IEnumerator blink() {
		yield return new WaitForSeconds (2.5f);
		// Shows blink2 in place of blink1 for 0.2 seconds.
		GameObject.Find ("blink2").transform.localScale=new Vector2(1,1);
		GameObject.Find ("blink1").transform.localScale=new Vector2(0,0);
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("blink2").transform.localScale=new Vector2(0,0);
		GameObject.Find ("blink1").transform.localScale=new Vector2(1,1);

		// Starts a fresh copy, so the eyes blink every 2.7 seconds.
		StartCoroutine ("blink");
	}
	private void task(){
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("yee").GetComponent<AudioSource>().Play();
	}

	private void next(){
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
