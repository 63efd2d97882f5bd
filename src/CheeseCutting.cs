/*
 * Runs a cheese-filling scene step. On start it makes four pieces draggable with a scale effect
 * and resets the shared GameManager counter frigdecheck to 0. cheese2 hides "model" and starts the
 * cheezy coroutine. That coroutine tilts the "cap" with particles, re-enables the "coldy"
 * collider, then reveals the cheese layer numbered by frigdecheck. At a count of 4 it plays
 * success effects and then shows the next and back buttons.
 */
using UnityEngine;
using System.Collections;

public class CheeseCutting : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GameObject.Find("pcs1").AddComponent<Drag>();
		GameObject.Find("pcs2").AddComponent<Drag>();
		GameObject.Find("pcs3").AddComponent<Drag>();
		GameObject.Find("pcs4").AddComponent<Drag>();

		GameObject.Find("pcs1").AddComponent<ScaleBtnEffect>();
		GameObject.Find("pcs2").AddComponent<ScaleBtnEffect>();
		GameObject.Find("pcs3").AddComponent<ScaleBtnEffect>();
		GameObject.Find("pcs4").AddComponent<ScaleBtnEffect>();
		
		// cheezy reads this counter to pick a layer, so each load of the scene starts counting
		// from zero.
		GameManager.Instance.frigdecheck = 0;
	}
	public void cheesefinal()
	{
		// Invoke is called by method name, so renaming cheesefinal2 stops it running without a
		// compile error.
		Invoke("cheesefinal2", 2.5f);
	}
	void cheesefinal2()
	{
		GameObject.Find("toolparticles 1").GetComponent<ParticleSystem>().Play();
	}
	public void cheese2()
	{
		// A zero scale hides the model but keeps it active, so GameObject.Find can still locate
		// it.
		GameObject.Find("model").transform.localScale = new Vector3(0, 0, 1);
		StartCoroutine("cheezy");
	}
	IEnumerator cheezy()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.RotateTo (GameObject.Find("cap"), iTween.Hash("z",0f, "time", 0.5f, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
		GameObject.Find ("cheesy").GetComponent<ParticleSystem> ().Play();
		yield return new WaitForSeconds(1.4f);
		iTween.RotateTo (GameObject.Find("cap"), iTween.Hash("z",-75.75f, "time", 0.4f, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
		if(GameManager.Instance.frigdecheck == 4)
		{
			iTween.RotateTo (GameObject.Find("cap"), iTween.Hash("z",0f, "time", 0.5f, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
		}
		GameObject.Find ("cheesy").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds(0.3f);
		// Enabled only after the waits, which total 1.8 seconds.
		GameObject.Find("coldy").GetComponent<BoxCollider2D>().enabled = true;
		// Example: with frigdecheck at 2, only cheeselayer2 is scaled to 0.6. Values outside 1 to
		// 4 reveal no layer.
		if(GameManager.Instance.frigdecheck == 1)
		{			
			GameObject.Find("cheeselayer1").transform.localScale = new Vector3(0.6f, 0.6f, 1);
		}
		if(GameManager.Instance.frigdecheck == 2)
		{
			GameObject.Find("cheeselayer2").transform.localScale = new Vector3(0.6f, 0.6f, 1);
		}
		if(GameManager.Instance.frigdecheck == 3)
		{
			GameObject.Find("cheeselayer3").transform.localScale = new Vector3(0.6f, 0.6f, 1);
		}
		if(GameManager.Instance.frigdecheck == 4)
		{
			GameObject.Find("cheeselayer4").transform.localScale = new Vector3(0.6f, 0.6f, 1);
			task2();
				// After 1 second, nextlevel moves the next and back buttons to set positions.
				Invoke("nextlevel",1);

		}

	}
	void nextlevel()
	{
		GameObject.Find("next").transform.localPosition = new Vector2 (2.68f, -4.11f);
		
		GameObject.Find("back").transform.localPosition = new Vector2 (-2.63f, -4.27f);
	}
	void next()
	{
		// Moves one step along the build order. back steps one index down.
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	void back()
	{
		Application.LoadLevel (Application.loadedLevel - 1);
	}
	void task2()
	{
		GameObject.Find ("welldone").GetComponent<AudioSource> ().Play ();
		GameObject.Find("taskparticals").GetComponent<ParticleSystem>().Play();
	}
	// Update is called once per frame
	void Update () {

	}
}
