/*
 * Runs a drop-and-refill sequence when an object tagged "items" enters this trigger, and the steps
 * depend on the loaded scene index. In scene 2, each drop disables dragging on the picker and
 * animates the item into place. One second later, potato reveals the next entry in Potato1's
 * potatos list, then sends the picker back to its start; potato2 runs when that move finishes and
 * makes the picker draggable again. In scene 5, each drop reveals the next sack and enables the
 * following one, until six have been placed. counter is shared by both paths.
 */
using UnityEngine;

public class PotatoCollision2 : MonoBehaviour {
	/// <summary>
	/// Number of items dropped so far in this scene; it is used as an index into the Potato1 and
	/// Potato3 lists.
	/// </summary>
	private int counter;
	void Start () {
		counter = 0;
	}

	private void OnTriggerEnter2D(Collider2D other){
		if(Application.loadedLevel == 2 && other.GetComponent<BoxCollider2D>().tag == "items"){      
			// Removing Drag stops the player moving the picker during the drop animation; potato2
			// adds a new Drag once the picker is back.
			Destroy(GameObject.Find ("picker").GetComponent<Drag>());
			GameObject.Find ("pickerarrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);  
			GameObject.Find ("dropsound2").GetComponent<AudioSource>().Play ();
			gameObject.GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("picker").transform.localPosition = new Vector2(-1.87f, -0.16f);
			iTween.MoveTo(other.gameObject,iTween.Hash("x",-2.03f,"y",-1.636f,"time",0.6f,"islocal",true ,"easetype",iTween.EaseType.linear, "looptype",iTween.LoopType.none));
			// The order is lowered to 5 for the drop and set back to 101 in potato.
			GameObject.Find ("Potato1").GetComponent<Potato1>().pickerpotato.GetComponent<tk2dSprite>().SortingOrder = 5;
			// The increment happens before the delayed call, so potato reads counter-1 as the
			// index: the first drop makes counter 1 and reveals potatos[0].
			counter++;
			Invoke ("potato", 1f);
		}
		if(Application.loadedLevel == 5 && other.GetComponent<BoxCollider2D>().tag == "items"){  
			GameObject.Find ("machinearrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find ("funnysound2").GetComponent<AudioSource>().Play ();
			iTween.RotateTo(GameObject.Find ("part3"),iTween.Hash("z",-73.763f,"time",0.2f,"delay",0f,"islocal",true , "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			iTween.RotateTo(GameObject.Find ("part4"),iTween.Hash("z",-84.582f,"time",0.2f,"delay",0f,"islocal",true , "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			GameObject.Find ("sacklayer").GetComponent<BoxCollider2D>().enabled = false;
			other.gameObject.SetActive(false);
			GameObject.Find ("part3").GetComponent<BoxCollider2D>().enabled = true;
			// sacks[counter] is read before the increment. For the first drop, sacks[0] is shown,
			// counter becomes 1, and the else branch then enables sacks2[1].
			GameObject.Find ("Potato3").GetComponent<Potato3>().sacks[counter].SetActive(true);
			counter++;
			// The sixth drop brings counter to 6, so the part3 trigger is closed and the machine
			// effect plays instead of another sack being opened.
			if(counter==6){
				GameObject.Find ("part3").GetComponent<BoxCollider2D>().enabled = false;
				GameObject.Find ("Potato3").GetComponent<Potato3>().machineeffect();
			}else{
				GameObject.Find ("Potato3").GetComponent<Potato3>().sacks2[counter].GetComponent<BoxCollider2D>().enabled = true;
				GameObject.Find ("Potato3").GetComponent<Potato3>().sacks2[counter].AddComponent<ScaleBtnEffect>();
			}
		}
	}
	void potato(){
		GameObject.Find ("Potato1").GetComponent<Potato1>().potatos[counter-1].SetActive(true);
		GameObject.Find ("Potato1").GetComponent<Potato1>().pickerpotato.transform.localPosition = new Vector2(-1.4155f, -0.75f);
		GameObject.Find ("Potato1").GetComponent<Potato1>().pickerpotato.SetActive(false);
		GameObject.Find ("Potato1").GetComponent<Potato1>().pickerpotato.GetComponent<tk2dSprite>().SortingOrder = 101;
		// The seventh drop ends the round, so the picker is not sent back.
		if(counter==7){
			GameObject.Find ("cold").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("Potato1").GetComponent<Potato1>().pickereffect2(); 
		}else{
			// oncompletetarget routes the finish callback to this object, where potato2 is
			// defined.
			iTween.MoveTo(GameObject.Find ("picker"),iTween.Hash("x",2.26f,"y",-0.28f,"time",0.4f,"islocal",true , "easetype",iTween.EaseType.easeInBack,"looptype",iTween.LoopType.none,"oncomplete","potato2","oncompletetarget",gameObject )); 
		}
	}
	void potato2(){
		GameObject.Find ("picker").AddComponent<Drag>();  
		// The ping-pong scale loop keeps pulsing the picker while it waits to be dragged.
		iTween.ScaleTo(GameObject.Find ("picker"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f, "easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
		GameObject.Find ("cold").GetComponent<BoxCollider2D>().enabled = true;
		GameManager.Instance.test1 = false;
	}
	void Update () {
	
	}
}
