/*
 * Spins any entering object tagged "items", makes it fall, and removes it after a delay; the delay
 * is 0.6 s in scene 9 and 4 s in every other scene.
 */
using UnityEngine;

public class Slicesm : MonoBehaviour {
	void Start () {
	
	}
	
	private void OnTriggerEnter2D(Collider2D other){
		if(other.GetComponent<BoxCollider2D>().tag == "items"){
			GameObject.Find ("funnysound2").GetComponent<AudioSource>().Play ();
			// Disabling the item's collider keeps it from triggering again while it spins and
			// falls.
			other.GetComponent<BoxCollider2D>().enabled = false;
			iTween.Stop(other.gameObject);
			iTween.RotateTo(other.gameObject,iTween.Hash("z",-1500,"delay",0f,"time",1f,"islocal",true , "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			// The added Rigidbody2D lets physics drop the item once the iTween motion has been
			// stopped.
			other.gameObject.AddComponent<Rigidbody2D>();
			if(Application.loadedLevel == 9){
				Destroy (other.gameObject,0.6f);
			}else{
				Destroy (other.gameObject,4f);
			}			
		}		
	}
	
	void Update () {
	
	}
}
