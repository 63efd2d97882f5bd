/*
 * Plays the end sequence. Start shows a Chartboost ad, drives the player to x 1.48 over 5 seconds,
 * and runs the sounddelay coroutine alongside. When the drive finishes, storyeffect stops the tire
 * spin and the truck sound. Meanwhile the coroutine plays the brake and celebration sounds and
 * slides the home, replay and rate buttons in one after another, then makes home and replay
 * clickable. The replay and home handlers load scenes 2 and 0.
 */
using UnityEngine;
using System.Collections;

public class FinalScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		ShowAds.Instance.ShowChartboost ();
		iTween.MoveTo (GameObject.Find ("player"), iTween.Hash ( "x", 1.48f, "delay", 0f, "time", 5f, "easetype", iTween.EaseType.linear, "looptype",iTween.LoopType.none,"oncomplete", "storyeffect", "oncompletetarget", gameObject));

		StartCoroutine ( "sounddelay" );
	
	}

	void storyeffect(){
		GameObject.Find ("playertire1").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find ("playertire2").GetComponent<AutoMoveAndRotate>().enabled = false;

		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Stop ();
	}

	IEnumerator sounddelay(){
		// At 4.5 seconds the brake sound starts just before the 5-second drive ends.
		yield return new WaitForSeconds (4.5f);
		GameObject.Find ("brakesound").GetComponent<AudioSource> ().Play ();


		yield return new WaitForSeconds (.4f);
		GameObject.Find ("welldone").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("yee").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("yee").GetComponent<AudioSource> ().Play ();


		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();

		yield return new WaitForSeconds (.3f);

		// Each button move lasts 0.8 seconds, and the 0.1 + 0.8 seconds of waits that follow let
		// it land before the next button starts moving.
		iTween.MoveTo (GameObject.Find ("home"), iTween.Hash ( "x", -3.744f, "y", -1.98f, "delay", 0f, "time", .8f, "easetype", iTween.EaseType.easeInOutBounce, "looptype",iTween.LoopType.none));

		yield return new WaitForSeconds (.1f);
		GameObject.Find ("homesound").GetComponent<AudioSource> ().Play ();

		yield return new WaitForSeconds (.8f);

		iTween.MoveTo (GameObject.Find ("replay"), iTween.Hash ( "x",-2.659f, "y", -0.285f, "delay", 0f, "time", .8f, "easetype", iTween.EaseType.easeInOutBounce, "looptype",iTween.LoopType.none));

		yield return new WaitForSeconds (.1f);
		GameObject.Find ("replaysound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (.8f);

		iTween.MoveTo (GameObject.Find ("rate"), iTween.Hash ( "x",-3.882565f, "y", 1.191444f, "delay", 0f, "time", .8f, "easetype", iTween.EaseType.easeInOutBounce, "looptype",iTween.LoopType.none));

		yield return new WaitForSeconds (.1f);
		GameObject.Find ("replaysound").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("replay").AddComponent<PlayButtonTween>();
		GameObject.Find ("replay").AddComponent<Rotation>();

		// The buttons are enabled only here, after all three have moved into place.
		GameObject.Find ("home").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("replay").GetComponent<tk2dButton>().enabled = true;
	
		GameObject.Find ("home").AddComponent<DownArrowEffect>();
		GameObject.Find ("home").AddComponent<Rotation>();

	}

	void ratebtnaction(){
	
		
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.daltalix.potato.chips.factory");
	}

	void effect2(){

		// Alternative button setup: enables both buttons and adds scale, button and rotation
		// effects instead of the ones sounddelay adds.
		GameObject.Find ("home").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("replay").GetComponent<tk2dButton>().enabled = true;
		
		GameObject.Find ("home").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("replay").AddComponent<ScaleBtnEffect>();

		GameObject.Find ("home").AddComponent<ButtonEffect>();
		GameObject.Find ("replay").AddComponent<Rotation>();


	}


	void replay(){

		Application.LoadLevel (2);
		// test1 is set true here and reset to false in Potato1.Start.
		GameManager.Instance.test1 = true;

	}
	
	void home(){
		
		Application.LoadLevel (0);
		
	}

	// Update is called once per frame
	void Update () {
	
	}
}
