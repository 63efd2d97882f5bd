/*
 * Handles items dropped on this object's 2D trigger, with separate behaviour for scene indices 2,
 * 3, 5 and 12 from Application.loadedLevel. Only colliders tagged items are handled. Each branch
 * plays a sound, updates arrows, colliders and that scene's Potato controller, and removes or
 * hides the item. Scenes 3 and 12 count drops to trigger later steps.
 */
using UnityEngine;

public class PotatoCollision : MonoBehaviour {

	/// <summary>
	/// Items accepted in the current scene: in scene 3 it indexes Potato2.sack, and in scene 12 its
	/// fourth and eighth values fire machine effects.
	/// </summary>
	private int counter;
	// The packets shown so far: each fall's packetEffect shows the next slot, in landing order.
	private int packetcounter;

	// Use this for initialization
	void Start () {
		counter = 0;
	}

	void OnTriggerEnter2D(Collider2D other){

		if(Application.loadedLevel == 2){
			if(other.GetComponent<BoxCollider2D>().tag == "items"){
				GameObject.Find("dropsound").GetComponent<AudioSource>().Play();
				// Disabling this trigger means scene 2 takes only the first item.
				gameObject.GetComponent<BoxCollider2D>().enabled = false;
				GameObject.Find("frontlayer").GetComponent<BoxCollider2D>().enabled = true;
				GameObject.Find("Potato1").GetComponent<Potato1>().pickerpotato.SetActive(true);
				// Alpha 0 hides the first picker arrow and alpha 1 shows the second.
				GameObject.Find("pickerarrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
				GameObject.Find("pickerarrow2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);		
				GameManager.Instance.test1 = true;
				Destroy(other.gameObject);
			}
		}

		if(Application.loadedLevel == 3){
			if(other.GetComponent<BoxCollider2D>().tag == "items"){
				GameObject.Find("dropsound2").GetComponent<AudioSource>().Play();
				Destroy(other.gameObject);	
				GameObject.Find("truckarrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
				// Drop n shows sack slot n-1, so the first drop shows sack[0] and the sixth shows
				// sack[5] before sackeffect runs.
				GameObject.Find("Potato2").GetComponent<Potato2>().sack[counter].SetActive(true);
				counter++;
				if(counter == 6){
					GameObject.Find("Potato2").GetComponent<Potato2>().sackeffect();
				}
			}
		}

		if(Application.loadedLevel == 5){
			if(other.GetComponent<BoxCollider2D>().tag == "items"){
				GameObject.Find("machinearrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
				GameObject.Find("funnysound").GetComponent<AudioSource>().Play();
				iTween.RotateTo(GameObject.Find("part3"),iTween.Hash("z",-87.661f,"time",.2f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart,"looptype",iTween.LoopType.none));
				iTween.RotateTo(GameObject.Find("part4"),iTween.Hash("z",-68.48f,"time",.2f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart,"looptype",iTween.LoopType.none));
				GameObject.Find("Potato3").GetComponent<Potato3>().machinesack.SetActive(true);
				GameObject.Find("part3").GetComponent<BoxCollider2D>().enabled = false;
				// Deactivated rather than destroyed; part3's trigger is already off, so no second
				// item is accepted.
				other.gameObject.SetActive(false);
				GameObject.Find("sacklayer").GetComponent<BoxCollider2D>().enabled = true;
			}
		}

		if(Application.loadedLevel == 12){
			if(other.GetComponent<BoxCollider2D>().tag == "items"){
				GameObject.Find("boxarrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
				// Removing Drag and the item's collider stops it being grabbed again or
				// re-entering this trigger while it falls.
				Destroy(other.gameObject.GetComponent<Drag>());
				other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
				GameObject.Find("funnysound").GetComponent<AudioSource>().Play();
				other.gameObject.GetComponent<tk2dSprite>().SortingOrder = 8;
				// With no parent, localPosition is world position, so the fall runs from x
				// 4.242593 down to y -1.86.
				other.gameObject.transform.parent = null;
				other.transform.localPosition = new Vector2(4.242593f,0.5074447f);
				// The packet lands after 0.7 s (0.2 s delay plus 0.5 s fall); packetEffect then shows
				// the next of packets2, so two drops within 0.7 s fill two slots.
				iTween.MoveTo(other.gameObject,iTween.Hash("x",4.242593f,"y",-1.86f,"delay",.2f,"time",.5f,"islocal",true,"easetype",iTween.EaseType.easeInCubic,"looptype",iTween.LoopType.none,"oncomplete","packetEffect","oncompletetarget",gameObject));
				iTween.RotateTo(other.gameObject,iTween.Hash("z",-1500f,"delay",.1f,"time",.3f,"islocal",true,"easetype",iTween.EaseType.easeOutQuad,"looptype",iTween.LoopType.none));
				// Destroyed 2.5 s after the drop, well after its 0.7 s fall has called
				// packetEffect.
				Destroy(other.gameObject,2.5f);
				counter++;
				if(counter == 4){
					GameObject.Find("Potato10").GetComponent<Potato10>().machineEffect2();
				}
				if(counter == 8){
					GameObject.Find("Potato10").GetComponent<Potato10>().machineEffect4();
				}
			}
		}
	}

	/// <summary>
	/// packetcounter starts at 0 by field default, so the first landing shows packets2[0].
	/// </summary>
	void packetEffect(){
		GameObject.Find("Potato10").GetComponent<Potato10>().packets2[packetcounter++].SetActive(true);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
