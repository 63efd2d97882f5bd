/*
 * Handles taps on a potato moving through the machine. While Potato5.gamerunning is true, a tap
 * plays a sound, vibrates, and disables the collider against repeat taps. It then removes
 * MachinePotato2 and stops that tween before spinning and dropping the potato.
 */
using UnityEngine;

public class MachineBlackPotato : MonoBehaviour {


	void Start () {

		
		
		
	}

	/// <summary>
	/// Taps count only while Potato5.gamerunning is true. The potato falls to local y -5.64 while
	/// spinning, then destroys itself.
	/// </summary>
	void OnMouseDown(){
		
		if(Potato5.gamerunning){
			
			GameObject.Find ("dropsound").GetComponent<AudioSource> ().Play ();
			
			Handheld.Vibrate();
			gameObject.GetComponent<BoxCollider2D> ().enabled = false;
			
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 10;
			
			
			
			// Removing MachinePotato2 and stopping iTween keep its conveyor move and destroy
			// callback from running.
			Destroy(gameObject.GetComponent<MachinePotato2>());
			
			iTween.Stop (gameObject);
			
			iTween.RotateTo(gameObject, iTween.Hash("z",-1500f ,"delay",0.1f, "time",0.3f,"islocal",true, "easetype", iTween.EaseType.easeInOutBounce, "looptype",iTween.LoopType.none));
			
			iTween.MoveTo(gameObject, iTween.Hash("y",-5.64f, "delay",0.1f, "time",0.5f, "islocal",true,"easetype", iTween.EaseType.easeInBack, "looptype",iTween.LoopType.none,"oncomplete", "machineEffect", "oncompletetarget", gameObject));
			
			// Only potato2-tagged potatoes report to Potato5.BlackPotatoes.
			if(gameObject.tag == "potato2"){
				
				GameObject.Find ("Potato5").GetComponent<Potato5>().BlackPotatoes();
				
			}
			
			
			
			
			
		}
	}

	void machineEffect(){
		


	


		Destroy ( gameObject );
		
		
	}

	void Update () {

	}
}
