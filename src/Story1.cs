/*
 * Plays a scripted intro as a chain of tweens: the background scrolls, the scene switches to the
 * factory view, the player drives in and brakes, and then the next scene by build index loads.
 * Each step starts the next one through iTween's oncomplete callback or Invoke.
 */
using UnityEngine;

public class Story1 : MonoBehaviour {
	public GameObject smoke; 
	void Start () {
		// The 12 s linear scroll to x = -18 triggers storyeffect2 when it finishes.
		iTween.MoveTo(GameObject.Find("mainbg"),iTween.Hash("x",-18f,"delay",0f,"time",12f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","storyeffect2","oncompletetarget",gameObject ));
	}
	void storyeffect2(){
		// Scaling mainbg to zero hides it, and scaling factory to one shows it.
		GameObject.Find("mainbg").transform.localScale = new Vector2(0f,0f);
		GameObject.Find("factory").transform.localScale = new Vector2(1f,1f);
		smoke.SetActive(true);
		// The player is placed off to the left before it drives to x = 1.06 over 3 s.
		GameObject.Find("player").transform.localPosition = new Vector2(-5.7f,-1.2f);
		iTween.MoveTo(GameObject.Find("player"),iTween.Hash("x",1.06f,"delay",0.1f,"time",3f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","storyeffect","oncompletetarget",gameObject ));
	}
	void storyeffect(){
		GameObject.Find("brakesound").GetComponent<AudioSource>().Play();
		// Turning off the AutoMoveAndRotate components on the tires stops them spinning as the
		// vehicle brakes.
		GameObject.Find("playertire1").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find("playertire2").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find("trailtyre1").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find("trailtyre2").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find("trucksound").GetComponent<AudioSource>().Stop();
		GameObject.Find("carsound").GetComponent<AudioSource>().Stop();
		// The 1.2 s delay lets the brake sound play before the scene changes.
		Invoke("nextscene",1.2f);
	}
	void nextscene(){
		Application.LoadLevel(Application.loadedLevel+1);
	}
	void Update () {	
	}
}
