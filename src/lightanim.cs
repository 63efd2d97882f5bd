/*
 * Plays a looping light pattern by switching tk2dSprite alpha between 0 and 1 on the eight sprites
 * held in the public fields. One coroutine steps through fixed waits and restarts itself at the
 * end.
 */
using UnityEngine;
using System.Collections;

public class lightanim : MonoBehaviour {

	// Use this for initialization
	public GameObject light1;
	/// <summary>
	/// Each field must be assigned, for example in the Inspector, and must carry a tk2dSprite.
	/// </summary>
	public GameObject red6;
	public GameObject light2;
	public GameObject red2;
	public GameObject red3;
	public GameObject red5;
	public GameObject red4;
	public GameObject light3;
	void Start () 
	{
		// Starts the loop once; it then keeps itself going.
		StartCoroutine ("lightanim2");
	}

	IEnumerator lightanim2 ()
	{
		// The waits add up to 0.4 + 0.2 + 0.1 + 0.3 + 0.3 + 0.3 = 1.6 s per pass. red6 stays lit
		// for only 0.2 s.
		yield return new WaitForSeconds (0.4f);
		light1.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		red6.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		yield return new WaitForSeconds (0.2f);
		light2.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		red6.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		yield return new WaitForSeconds (0.1f);
		red2.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		red3.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		red5.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		light3.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		yield return new WaitForSeconds (0.3f);
		red2.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		red3.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		red5.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		// red4 is switched off here and back on 0.3 s later.
		red4.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		light1.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		yield return new WaitForSeconds (0.3f);
		red4.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		light2.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		yield return new WaitForSeconds (0.3f);
		light3.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		// Starts the next pass immediately by name, so the pattern repeats every 1.6 s.
		StartCoroutine ("lightanim2");
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
