/*
 * Drives a seasoning scene: the slices slide in, then a salt spoon and after it a pepper spoon are
 * dragged, and finally a machine button is pressed before next is placed. counter is advanced by
 * the public salteffect2 and selects which spoon moves and which effect plays, so salt must come
 * first and pepper second. Steps chain through iTween oncomplete callbacks and Invoke by method
 * name, all aimed at this object.
 */
using UnityEngine;

public class Potato6 : MonoBehaviour {
	
	/// <summary>
	/// Counts salteffect2 calls: 1 selects salt and 2 selects pepper; any other value does nothing
	/// in salteffect2 or particalseffect.
	/// </summary>
	private int counter;
	
	// Use this for initialization
	void Start () {

		counter = 0;
		
		// The 10 s linear slide ends in effect, which halts the gears and starts the salt step 1 s
		// later.
		iTween.MoveTo(GameObject.Find("slices"),iTween.Hash("x",12.75f,"y",2.571f,"delay", 0.2f,"time",10f,"islocal",true,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.none ,"oncomplete" ,"effect" ,"oncompletetarget" ,gameObject));
		
		
		
	}
	
	void effect(){
		
		GameObject.Find("gear1").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find("gear2").GetComponent<AutoMoveAndRotate>().enabled = false;
		
		task();
		
		Invoke ("salteffect",1f);
		
	}
	void salteffect(){
		
		// The slice collider is deactivated before the spoon becomes draggable; once inactive,
		// GameObject.Find can no longer see it.
		GameObject.Find("slicecollider").SetActive(false);
		
		// Drag is added at runtime, so the spoon can be dragged only from this point on.
		GameObject.Find("saltspoon").AddComponent<Drag>();

		
		iTween.ScaleTo(GameObject.Find("saltspoon"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
		
	}
	public void salteffect2(){
		
		counter ++;
		
		// Both spoons go to the same local point, so particalseffect reads counter again on
		// arrival to know which spoon came.
		if(counter == 1){
			
			iTween.MoveTo(GameObject.Find("saltspoon"),iTween.Hash("x",-1.25f,"y",0.529f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInBack,"looptype",iTween.LoopType.none ,"oncomplete" ,"particalseffect" ,"oncompletetarget" ,gameObject));
			
		}
		
		if(counter == 2){
			
			iTween.MoveTo(GameObject.Find("pepperspoon"),iTween.Hash("x",-1.25f,"y",0.529f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.easeInBack,"looptype",iTween.LoopType.none ,"oncomplete" ,"particalseffect" ,"oncompletetarget" ,gameObject));
			
		}
		
	}
	void particalseffect(){
		
		if(counter == 1){
			
			GameObject.Find("saltparticals").GetComponent<ParticleSystem>().Play();
			
			// The salt layer shrinks to nothing over 1 s after a 1 s delay, so it is gone just as
			// salteffect3 runs at 2 s.
			iTween.ScaleTo(GameObject.Find("saltlayer"),iTween.Hash("x",0f,"y",0f,"time",1f,"delay",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			
			Invoke("salteffect3",2f);
			
		}
		
		if(counter == 2){
			
			GameObject.Find("pepperparticals").GetComponent<ParticleSystem>().Play();
			
			iTween.ScaleTo(GameObject.Find("pepperlayer"),iTween.Hash("x",0f,"y",0f,"time",1f,"delay",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			
			Invoke("salteffect5",2f);
			
		}
		
	}
	void salteffect3(){
		
		GameObject.Find("saltparticals").GetComponent<ParticleSystem>().Stop();
		
		// Only x is given, so the spoon leaves to x 8.21 while iTween keeps its y unchanged.
		iTween.MoveTo(GameObject.Find("saltspoon"),iTween.Hash("x",8.21f,"delay",0.4f ,"time",0.6f,"islocal",true,"easetype",iTween.EaseType.easeInBack,"looptype",iTween.LoopType.none ,"oncomplete" ,"salteffect4" ,"oncompletetarget" ,gameObject));
		
	}
	void salteffect4(){
		
		task();
		
		// The pepper spoon gets Drag only after the salt spoon has left, which is what keeps the
		// salt-then-pepper order.
		GameObject.Find("pepperspoon").AddComponent<Drag>();
		
		
		iTween.ScaleTo(GameObject.Find("pepperspoon"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
		
	}
	void salteffect5(){
		
		GameObject.Find("pepperparticals").GetComponent<ParticleSystem>().Stop();
		
		iTween.MoveTo(GameObject.Find("pepperspoon"),iTween.Hash("x",8.21f,"delay",0.4f,"time",0.6f,"islocal",true,"easetype",iTween.EaseType.easeInBack,"looptype",iTween.LoopType.none ,"oncomplete" ,"salteffect6" ,"oncompletetarget" ,gameObject));
		
	}
	void salteffect6(){
		
		task();
		
		GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled = true;
		
		// The machine button is enabled only after both spoons are done.
		GameObject.Find("machinebtn").GetComponent<tk2dButton>().enabled = true;
		
		
	}
	void machinebtn(){
		
		GameObject.Find ("mixersound").GetComponent<AudioSource>().Play();
		
		GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled = false;
		
		GameObject.Find("machinebtn").GetComponent<tk2dButton>().enabled = false;
		
		
		
		GameObject.Find("off").GetComponent<MeshRenderer>().enabled = true;
		
		iTween.ScaleTo(GameObject.Find("tool"),iTween.Hash("x",0.9f,"y",0.9f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
		
		iTween.ShakeScale(GameObject.Find("tool"),iTween.Hash("x",0.1f,"y",0.1f,"time",0.3f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
		
		// The machine ping-pongs toward x -2.56 while the tool pulses and shakes; machineEffect
		// ends this 7 s later.
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("x",-2.56f,"time",0.8f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong ));
		
		Invoke("machineEffect",7f);
		
	}
	void machineEffect(){
		
		GameObject.Find ("mixersound").GetComponent<AudioSource>().Stop();
		
		GameObject.Find("off").GetComponent<MeshRenderer>().enabled = false;
		
		// Stopping the tool's tweens ends both its pulse and its shake, which can stop mid-cycle,
		// so its scale is set back to 1.
		iTween.Stop(GameObject.Find("tool"));
		GameObject.Find("tool").transform.localScale = new Vector2(1f,1f);
		
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("x",-0.24f,"time",1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none ,"oncomplete" ,"machineEffect2" ,"oncompletetarget" ,gameObject));
		
	}
	void machineEffect2(){
		
		GameObject.Find ("next").transform.localPosition = new Vector2(3.52f,-2.63f);
		task();
		
	}
	void task(){
		
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("yee").GetComponent<AudioSource>().Play();
		
	}
	void next(){
		
		Application.LoadLevel(Application.loadedLevel+1);
	}
	// Update is called once per frame
	void Update () {
		
	}
	
}
