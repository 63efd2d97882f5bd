/*
 * Lets the player tap a packet while Potato9.gamerunning is true. A tap plays a sound, vibrates,
 * disables the collider so later taps are ignored, and stops the packet's path tween. It then
 * spins the packet into a two-stage move that ends by destroying it, and each stage chains to the
 * next through an iTween oncomplete callback.
 */
using UnityEngine;

public class ChipsPacket2 : MonoBehaviour {


	
	void Start () {
		

		
	}

	/// <summary>
	/// Taps count only while Potato9.gamerunning is true.
	/// </summary>
	void OnMouseDown(){

		if(Potato9.gamerunning){
		GameObject.Find ("dropsound").GetComponent<AudioSource> ().Play ();
		
		Handheld.Vibrate();
		gameObject.GetComponent<BoxCollider2D> ().enabled = false;

		gameObject.GetComponent<tk2dSprite> ().SortingOrder = 10;
		
			
			
		// Removing ChipsPacket and stopping iTween keep the path tween and its PacketEffect
		// destroy from cutting this move short.
		Destroy(gameObject.GetComponent<ChipsPacket>());
		
		iTween.Stop (gameObject);
		
		iTween.RotateTo(gameObject, iTween.Hash("z",-1500f ,"delay",0.1f, "time",0.3f,"islocal",true, "easetype", iTween.EaseType.easeInOutBounce, "looptype",iTween.LoopType.none));
		
		iTween.MoveTo(gameObject, iTween.Hash("x",2.466f,"y",-2.034f, "delay",0.1f, "time",0.5f, "islocal",true,"easetype", iTween.EaseType.easeInBack, "looptype",iTween.LoopType.none,"oncomplete", "machineEffect", "oncompletetarget", gameObject));
		
		// Only red packets report to Potato9.leftmethod.
		if(gameObject.tag == "redpacket"){


			GameObject.Find ("Potato9").GetComponent<Potato9>().leftmethod();

		}

	

		
	}
}

	void machineEffect(){
		
		
		
		
		iTween.RotateTo(gameObject, iTween.Hash("z", 0f ,"delay",0f, "time",0.3f,"islocal",true, "easetype", iTween.EaseType.easeInOutBounce, "looptype",iTween.LoopType.none));
		
		// Second stage: the packet slides to local x 5.77 over 0.9 seconds, then machineEffect2
		// destroys it.
		iTween.MoveTo(gameObject, iTween.Hash("x",5.77f ,"y",-2.034f, "delay", 0f, "time",0.9f, "islocal",true,"easetype", iTween.EaseType.easeInBack, "looptype",iTween.LoopType.none,"oncomplete", "machineEffect2", "oncompletetarget", gameObject));
	
		
		
		
	}

	void machineEffect2(){
		

		Destroy ( gameObject );

		
	}

	void Update () {

	}
}
