/*
 * Plays a timed story scene. The girl and a story panel slide in and her mouth animates; then a
 * boy and a second panel take over. After that a coin effect plays, a counter switches from
 * number1 to number2, and the next scene in build order loads. The steps are chained by iTween
 * oncomplete callbacks and Invoke delays, while the blink coroutine loops on its own alongside
 * them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class StoryScn2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		StartCoroutine ("blink");
		iTween.MoveTo (GameObject.Find("story"),iTween.Hash("y",0.06f,"delay",0.7f,"time",0.5f, "islocal", true,
		                                                    "easetype",iTween.EaseType.easeOutBack,
		                                                    "looptype",iTween.LoopType.none ));
		iTween.MoveTo (GameObject.Find("girl"),iTween.Hash("x",3.43f,"delay",0.4f,"time",0.8f,
		                                                   "easetype",iTween.EaseType.easeOutBack,
		                                                   "looptype",iTween.LoopType.none 
		                                                   ,"oncomplete","storyeffect","oncompletetarget",gameObject));
		}
	/// <summary>
	/// Runs once the girl has arrived, and lets the mouth animation play for 5.7 s.
	/// </summary>
	void storyeffect() {
		GameObject.Find ("mouth").GetComponent<tk2dSpriteAnimator>().Play ();
		Invoke ("storyeffect2", 5.7f);

		}
	/// <summary>
	/// Timings from this call: boy2 slides in from 0.45 to 1.25 s and then plays manvoice, and
	/// slides out to x 7 from 5.4 to 6.2 s. story2 drops in at 0.75 s, the girl returns from 6 to
	/// 6.8 s, and nextlevel runs at 8 s.
	/// </summary>
	void storyeffect2() {
		GameObject.Find ("mouth").GetComponent<tk2dSpriteAnimator>().Stop ();
		GameObject.Find ("story").transform.localScale=new Vector2(0,0);
		// The girl is placed in local space here, but her x 3.43 tweens use world space because
		// they pass no islocal.
		GameObject.Find ("girl").transform.localPosition=new Vector2(9.11f,-1.926053f);
		iTween.MoveTo (GameObject.Find("boy2"),iTween.Hash("x",3.613421f,"delay",0.45f,"time",0.8f,
		                                                   "easetype",iTween.EaseType.easeOutBack,
		                                                   "looptype",iTween.LoopType.none 
		                                                   ,"oncomplete","boyvoice","oncompletetarget",gameObject));
		iTween.MoveTo (GameObject.Find("boy2"),iTween.Hash("x",7f,"delay",5.4f,"time",0.8f,
                    "easetype",iTween.EaseType.easeInBack,
                    "looptype",iTween.LoopType.none ));
		iTween.MoveTo (GameObject.Find("story2"),iTween.Hash("y",0.06f,"delay",0.75f,"time",0.5f, "islocal", true,
        "easetype",iTween.EaseType.easeOutBack,
        "looptype",iTween.LoopType.none ));
		iTween.MoveTo (GameObject.Find("girl"),iTween.Hash("x",3.43f,"delay",6f,"time",0.8f,
                   "easetype",iTween.EaseType.easeOutBack,
                   "looptype",iTween.LoopType.none ));
		Invoke ("nextlevel", 8);
		}
	void boyvoice() {
		GameObject.Find ("manvoice").GetComponent<AudioSource>().Play ();
		}
	/// <summary>
	/// The coin effect plays first; nextlevel2 follows 1.4 s later.
	/// </summary>
	void nextlevel(){
		GameObject.Find ("coinparticals").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("coinsound").GetComponent<AudioSource>().Play ();
		Invoke ("nextlevel2", 1.4f);
		}
	/// <summary>
	/// Swapping the alphas shows number2 and hides number1; the scene loads 2 s after this.
	/// </summary>
	void nextlevel2(){
		GameObject.Find ("number2").GetComponent <tk2dTextMesh> ().color=new Color(1,1,1,1);
		GameObject.Find ("number1").GetComponent <tk2dTextMesh> ().color=new Color(1,1,1,0);
		Invoke ("nextlevel3", 2);
		}
	/// <summary>
	/// Loads whichever scene follows the current one in build order.
	/// </summary>
	void nextlevel3() {
		Application.LoadLevel(Application.loadedLevel+1);
		}
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// A blink lasts 0.2 s and comes every 2.7 s. Rather than looping, the coroutine starts a fresh
	/// copy of itself as its last step, so only one copy is ever waiting.
	/// </summary>
	IEnumerator blink() {
		yield return new WaitForSeconds(2.5f);
		GameObject.Find("blink2").transform.localScale = new Vector2(1, 1);
		GameObject.Find("blink1").transform.localScale = new Vector2(0, 0);
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("blink2").transform.localScale = new Vector2(0, 0);
		GameObject.Find("blink1").transform.localScale = new Vector2(1, 1);
		StartCoroutine ("blink");
		}
}
