/*
 * Shows an AdMob interstitial and animates three loading dots. After 8 seconds it loads a scene
 * chosen by GameManager.adCount, which counts how many times this loader has run.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {


	// Use this for initialization
	void Start () {


		ShowAds.Instance.ShowAdmobInterstitial ();

		Invoke ("nextlevel",8.0f);

		StartCoroutine ("dotmove");
	
	}

	/// <summary>
	/// Each cycle shows the dots one by one, hides all three, and restarts itself. It takes 2.6
	/// seconds, four waits of 0.65 seconds each, and keeps going until the scene changes.
	/// </summary>
	IEnumerator dotmove(){
		yield return new WaitForSeconds (.65f);
		GameObject.Find ("dot1").transform.localScale = new Vector2 (1, 1);
		yield return new WaitForSeconds (.65f);
		GameObject.Find ("dot2").transform.localScale = new Vector2 (1, 1);
		yield return new WaitForSeconds (.65f);
		GameObject.Find ("dot3").transform.localScale = new Vector2 (1, 1);
		yield return new WaitForSeconds (.65f);
		GameObject.Find ("dot3").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("dot2").transform.localScale = new Vector2 (0, 0);
		GameObject.Find ("dot1").transform.localScale = new Vector2 (0, 0);
		
		StartCoroutine ("dotmove");

	}

	void nextlevel(){

		ShowAds.Instance.InitializeAdmobInterstitial ();

		GameManager.Instance.adCount = GameManager.Instance.adCount + 1;
		
		// adCount values 1, 2 and 3 load scenes 3, 11 and 14. Potato1.Start resets the count to 0,
		// which restarts this order.
		if (GameManager.Instance.adCount == 1) {
			Application.LoadLevel (3);
			
		} else if (GameManager.Instance.adCount == 2) {
			Application.LoadLevel (11);
		} else if (GameManager.Instance.adCount == 3) {
			
			Application.LoadLevel (14);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
