/*
 * Runs a 65-second coin-catching round. A coroutine spawns coins at random x every 0.45 seconds.
 * The trigger collects any object that enters and counts it in the PlayerPrefs key "gold". Update
 * counts the timer down and loads scene 6 once less than one second remains.
 */
using UnityEngine;
using System.Collections;

public class Minigame : MonoBehaviour {

	int counter;
	public float TotalGameTime;
	private float TimeTaken;
	private int TotalTime;
	private int TotalRtime;
	public tk2dTextMesh TimeRemaining;
	bool isGameStart;


	void Start () {

		// Start resets both counter and the stored gold to 0, so they track the same catches for
		// this round.
		counter = 0;

		TotalGameTime = 65;
		isGameStart = true;

		

		GameObject.Find ("gold").GetComponent<tk2dTextMesh>().text = "0";
		PlayerPrefs.SetInt("gold",0);

		StartCoroutine ("coinGenerate");



	}

	IEnumerator coinGenerate(){

		yield return new WaitForSeconds (.3f);

		GameObject coin = Instantiate (Resources.Load ("coin", typeof(GameObject))) as GameObject;

		// x is random between -3.96 and 4.22, while y keeps the prefab's value.
		coin.transform.localPosition = new Vector2 (Random.Range (-3.96f, 4.22f), coin.transform.localPosition.y);

		// Coins that are not caught are removed after 4 seconds.
		Destroy (coin, 4);

		yield return new WaitForSeconds (.15f);

		StartCoroutine ("coinGenerate");
	}


	void OnTriggerEnter2D(Collider2D other) {    
		// Destroy takes effect later in the frame, so the collider is disabled first to keep the
		// same object from being counted twice.
		other.gameObject.GetComponent<BoxCollider2D> ().enabled = false;

		other.gameObject.GetComponent<tk2dSprite> ().SortingOrder = 3;
		GameObject.Find ("dropsound").GetComponent<AudioSource> ().Play ();
		Destroy(other.gameObject );
		counter = counter + 1;

		PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 1);

		GameObject.Find ("gold").GetComponent<tk2dTextMesh>().text = PlayerPrefs.GetInt ("gold").ToString ();

		// Catches 6, 7 and 8 reveal aloo2, aloo3 and aloo in turn.
		if (counter == 6) {
			GameObject.Find("aloo2").GetComponent<MeshRenderer>().enabled = true;
	}
		if (counter == 7) {
			GameObject.Find("aloo3").GetComponent<MeshRenderer>().enabled = true;
	}
		if (counter == 8) {
				GameObject.Find("aloo").GetComponent<MeshRenderer>().enabled = true;
		}

	}

	void nextlevel(){
		
		Application.LoadLevel (6);

	}

	// Update is called once per frame
	void Update () {
		
		if(isGameStart){
			TotalGameTime -= Time.deltaTime;
			TimeTaken += Time.deltaTime;
			TotalTime = (int)TotalGameTime;
			// Example: 65 seconds shows "1 : 05" and 59.7 seconds shows "0 : 59".
			string timeText = string.Format("{0:0} : {1:00}", Mathf.Floor(TotalGameTime / 60), Mathf.Floor(TotalGameTime % 60));
			TotalRtime = (int)TimeTaken;
			TimeRemaining.text = timeText;
			if (TotalGameTime < 1f)
			{				
				
				TimeRemaining.text = "0 : 00";
				// Clearing isGameStart stops the countdown and makes sure nextlevel runs only
				// once.
				isGameStart = false;
				nextlevel ();
				
			}
		}
	}
}
