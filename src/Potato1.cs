/*
 * Drives the opening scene. It resets GameManager.adCount and test1, slides the picker in, then
 * makes it draggable and pulses its scale. Calling pickereffect2 removes the drag and slides the
 * picker out. When that move completes, the scene plays the task particles and sound and moves the
 * next button into view. next and back load scenes 1 and 0.
 */
using UnityEngine;

public class Potato1 : MonoBehaviour {

	public GameObject[] potatos;

	public GameObject pickerpotato;



	// Use this for initialization
	void Start () {


		// Resetting adCount restarts the scene order that Loading.nextlevel picks from.
		GameManager.Instance.adCount = 0;
		GameManager.Instance.test1 = false;
		iTween.MoveTo (GameObject.Find ("picker"), iTween.Hash ( "x", 2.264771f, "delay",.8f, "time", .8f, "islocal",true, "easetype", iTween.EaseType.easeOutBack, "looptype",iTween.LoopType.none,"oncomplete", "pickereffect", "oncompletetarget", gameObject));

	}

	void pickereffect(){

		GameObject.Find ("picker").AddComponent<Drag>();

		// pingPong loops the scale between its current size and 1.1 until the picker is moved off.
		iTween.ScaleTo (GameObject.Find ("picker"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));

	}

	public void pickereffect2(){

		Destroy (GameObject.Find ("picker").GetComponent<Drag> ());

		iTween.MoveTo (GameObject.Find ("picker"), iTween.Hash ( "x", 8.21f, "delay",.4f, "time", .7f, "islocal",true, "easetype", iTween.EaseType.easeInBack, "looptype",iTween.LoopType.none,"oncomplete", "pickereffect3", "oncompletetarget", gameObject));
		
	}

	void pickereffect3(){

		task ();

		// The next button stays out of view until this point, after the picker has left.
		GameObject.Find ("next").transform.localPosition = new Vector2 (3.52f, -2.63f);

	}

	void task () {

		GameObject.Find ("taskparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("yee").GetComponent<AudioSource> ().Play();

	
	}

	void next(){

		Application.LoadLevel (1);
	}

	void back(){


		Application.LoadLevel (0);
	}

	void Update(){

	

	}


}
