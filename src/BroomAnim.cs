/*
 * Flips its object horizontally every 0.3s by toggling the x scale between -1 and 1, keeping y as
 * it is.
 */
using UnityEngine;
using System.Collections;

public class BroomAnim : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		StartCoroutine ("broomanim");
	}

	IEnumerator broomanim () {
		yield return new WaitForSeconds (.3f);
		this.gameObject.transform.localScale = new Vector2(-1f,this.gameObject.transform.localScale.y);
		yield return new WaitForSeconds (.3f);
		this.gameObject.transform.localScale = new Vector2(1f,this.gameObject.transform.localScale.y);
		// Restarting itself by name loops forever. The loop ends only when the component is
		// destroyed.
		StartCoroutine("broomanim");
	}

	// Update is called once per frame
	void Update () {
	
	}
}
