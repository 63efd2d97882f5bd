/*
 * Handles the player's collisions in the car game. Hitting a car hides the parent, turns off the
 * buttons, shows the lose screen, plays a crash sound, calls CarGame.again, and freezes time two
 * seconds later. Each coin is destroyed and counted on screen, and the 50th coin shows the win
 * screen and calls CarGame.nextlevel.
 */
using UnityEngine;

public class carcollison : MonoBehaviour {


	int coinCounter;


	// Use this for initialization
	void Start () {
	
		coinCounter = 0;
	
	}
	
	void OnCollisionEnter2D(Collision2D other) {


		if (other.collider.tag == "car") {

			transform.parent.localScale = new Vector2 (0, 0);
			
			GameObject.Find ("CarScene").GetComponent<CarGame> ().btnsOff ();
			GameObject.Find ("CarScene").GetComponent<CarGame> ().lose.SetActive (true);
			GameObject.Find ("crashsound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("CarScene").GetComponent<CarGame> ().again ();
			// The delay lets the crash sound and lose screen play before Time.timeScale drops to
			// 0.
			Invoke ("timescale", 2f);


		}

		if (other.collider.tag == "coin") {
			
			// Disabling the collider before the deferred Destroy keeps one coin from counting
			// twice.
			other.gameObject.GetComponent<BoxCollider2D> ().enabled = false;
			Destroy (other.gameObject);
			coinCounter++;
			GameObject.Find ("coinsound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("number").GetComponent<tk2dTextMesh>().text = coinCounter.ToString ();

			if (coinCounter == 50) {

				GameObject.Find ("CarScene").GetComponent<CarGame> ().win.SetActive (true);
				GameObject.Find ("yee").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("welldone").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("CarScene").GetComponent<CarGame> ().nextlevel ();
			}

		}
	}

	void timescale(){
	
		Time.timeScale = 0;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
