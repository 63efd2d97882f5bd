/*
 * Sets up a timed intro that runs before the player can steer. Start resets the shared robot
 * counter, hides the joystick canvas, starts a looping light-flash coroutine, pulses the first
 * robot's scale and slides the plate. When the plate stops, iTween calls plateEffect, which shows
 * the joystick. The public roboteffect ends that phase: it turns off MachineControls on light1,
 * hides the joystick and plays the success particles and sound.
 */
using UnityEngine;
using System.Collections;

public class Robot4 : MonoBehaviour {
	public GameObject[] Robos;
	public GameObject[] Robos2;
	public GameObject[] Robos3;
	public GameObject[] Robotarrows;
	public GameObject joystick;

	// Use this for initialization
	void Start () {
		// robocounter is static, so it keeps its value across scene loads unless it is reset here
		// and in roboteffect.
		ChineseCollision.robocounter = 0;
		joystick.GetComponent<Canvas> ().enabled = false;
		StartCoroutine ("lightanim");
		
		// With pingPong looping, this scale animation to 0.82 never finishes on its own.
		iTween.ScaleTo(Robos[0],iTween.Hash("x",.82f,"y",.82f ,"time",.5f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
		// oncompletetarget sends plateEffect to this object, so the joystick appears only after
		// the plate's 8-second move to x 4.57 ends.
		iTween.MoveTo(GameObject.Find("plate"),iTween.Hash("x", 4.57f,"time",8.0f,"delay",0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,
		                                                   "oncomplete","plateEffect","oncompletetarget",gameObject));
	}

	public void plateEffect(){
		joystick.GetComponent<Canvas> ().enabled = true;
	}

	public void roboteffect(){
		ChineseCollision.robocounter = 0;
		GameObject.Find ("light1").GetComponent<MachineControls> ().enabled = false;
		joystick.GetComponent<Canvas> ().enabled = false;
		joystick.SetActive (false);
		task ();
		// Moving "next" to this local position brings it into view once the task is done.
		GameObject.Find ("next").transform.localPosition = new Vector2 (3.68f, -2.39f);
	}

	void next(){
		// The scene after the current one in build order is loaded.
		Application.LoadLevel (Application.loadedLevel+1);
	}
	void task(){
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("yee").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Alpha 1 shows a sprite and alpha 0 hides it. One cycle waits 0.4+0.2+0.1+0.3+0.3+0.3 = 1.6
	/// seconds, then starts a new copy of itself, so the flashing repeats with no end.
	/// </summary>
	IEnumerator lightanim () {
		yield return new WaitForSeconds(.4f);
		GameObject.Find ("light1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1f);
		GameObject.Find ("red7").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1f);
		GameObject.Find ("red6").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1f);
		yield return new WaitForSeconds(.2f);
		GameObject.Find ("light2").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1f);
		GameObject.Find ("red7").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
		GameObject.Find ("red6").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
		yield return new WaitForSeconds(.1f);
		GameObject.Find ("red2").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1f);
		GameObject.Find ("red3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1f);
		GameObject.Find ("red5").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1f);
		GameObject.Find ("light3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1f);
		yield return new WaitForSeconds(.3f);
		GameObject.Find ("red2").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
		GameObject.Find ("red3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
		GameObject.Find ("red5").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
		GameObject.Find ("red4").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
		GameObject.Find ("light1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
		yield return new WaitForSeconds(.3f);
		GameObject.Find ("red4").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1f);
		GameObject.Find ("light2").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
		yield return new WaitForSeconds(.3f);
		GameObject.Find ("light3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0f);
		
		StartCoroutine ("lightanim");
		
	}
	void Update () {
	
	}
}
