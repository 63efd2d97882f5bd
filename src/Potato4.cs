/*
 * Plays a scripted scene with no per-frame logic. A bag slides in and waits for a press, then tips
 * out eight potatoes one by one and leaves. The potatoes then travel along two named iTween paths
 * before the next object is placed. Each step starts the next by naming a method as an iTween
 * oncomplete callback with this object as target, or through Invoke or a coroutine started by
 * name, so renaming any of these methods breaks the chain. The shared counter indexes potatoes1
 * and potatoes2 and is set back to 0 before each pass, so both arrays need at least eight entries
 * in matching order.
 */
using UnityEngine;
using System.Collections;

public class Potato4 : MonoBehaviour {
	
	/// <summary>
	/// Potatoes revealed from the bag and then sent along path1; entry i pairs with potatoes2[i],
	/// which replaces it when its path move ends.
	/// </summary>
	public GameObject[] potatoes1;
	public GameObject[] potatoes2;
	/// <summary>
	/// Index into potatoes1 and potatoes2, advanced once per revealed or swapped potato; bageffect5
	/// and bageffect7 set it back to 0 between passes.
	/// </summary>
	private int counter;
	private int counter2;
	
	void Start(){
		
		// Slides the bag in after 0.8 s; when the move ends, iTween sends bageffect to this
		// object, and that is where the bag's button gets enabled.
		iTween.MoveTo(GameObject.Find("bag"),iTween.Hash("x",1.282339f,"y",0.3537584f,"delay",0.8f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.none,"oncomplete","bageffect","oncompletetarget",gameObject));
		
		counter = 0;
		counter2 = 0;
		
	}
	/// <summary>
	/// Arms the bag: enables its button and starts an endless ping-pong pulse between its current
	/// scale and 1.1.
	/// </summary>
	void bageffect(){
		
		GameObject.Find("bag").GetComponent<tk2dButton>().enabled = true;
		
		iTween.ScaleTo(GameObject.Find("bag"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
		
		
	}
	void bagbtn(){
		
		// The button is disabled first so another press cannot start a second exit sequence while
		// this one runs.
		GameObject.Find("bag").GetComponent<tk2dButton>().enabled = false;
		
		// Stopping the tweens ends the ping-pong pulse, which can leave the bag mid-pulse, so its
		// scale is set back to 1 before it moves.
		iTween.Stop(GameObject.Find("bag"));
		GameObject.Find("bag").transform.localScale = new Vector2(1f,1f);
		
		iTween.MoveTo(GameObject.Find("bag"),iTween.Hash("x",-3.993072f,"y",1.398688f,"delay",0.4f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.easeInBack,"looptype",iTween.LoopType.none,"oncomplete","bageffect2","oncompletetarget",gameObject));
		
		
	}
	void bageffect2(){
		
		// Tilts the bag to -3 degrees; the end of the tilt starts the particles, the sound and the
		// potato reveal.
		iTween.RotateTo(GameObject.Find("bag"),iTween.Hash("z",-3f,"time",0.7f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.easeInElastic,"looptype",iTween.LoopType.none,"oncomplete","bageffect3","oncompletetarget",gameObject));
		
		
	}
	void bageffect3(){
		
		GameObject.Find("potatoparticals").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("potatosound").GetComponent<AudioSource>().Play();	
		
		StartCoroutine("bageffect4");
	}
	/// <summary>
	/// Reveals potatoes1[0] through [7] in order after a 1.8 s wait, mostly 0.25 s apart; counter
	/// starts at 0 from Start and ends at 7. Once the last one is shown the particles stop, the
	/// aloo object is hidden by scaling it to zero, and the bag turns to 65 degrees, which leads to
	/// bageffect5.
	/// </summary>
	IEnumerator bageffect4(){
		
		yield return new WaitForSeconds(1.8f);
		
		potatoes1[counter].GetComponent<MeshRenderer>().enabled = true;
		
		yield return new WaitForSeconds(0.25f);
		counter++;
		potatoes1[counter].GetComponent<MeshRenderer>().enabled = true;
		
		yield return new WaitForSeconds(0.25f);
		counter++;
		potatoes1[counter].GetComponent<MeshRenderer>().enabled = true;
		
		yield return new WaitForSeconds(0.25f);
		counter++;
		potatoes1[counter].GetComponent<MeshRenderer>().enabled = true;
		
		yield return new WaitForSeconds(0.25f);
		counter++;
		potatoes1[counter].GetComponent<MeshRenderer>().enabled = true;
		
		yield return new WaitForSeconds(0.15f);
		counter++;
		potatoes1[counter].GetComponent<MeshRenderer>().enabled = true;
		
		yield return new WaitForSeconds(0.25f);
		counter++;
		potatoes1[counter].GetComponent<MeshRenderer>().enabled = true;
		
		yield return new WaitForSeconds(0.25f);
		counter++;
		potatoes1[counter].GetComponent<MeshRenderer>().enabled = true;
		
		GameObject.Find("potatoparticals").GetComponent<ParticleSystem>().Stop();
		
		yield return new WaitForSeconds(0.4f);
		GameObject.Find("aloo").transform.localScale = new Vector2(0f,0f);
		
		GameObject.Find ("potatosound").GetComponent<AudioSource>().Stop();	
		
		yield return new WaitForSeconds(1.2f);
		iTween.RotateTo(GameObject.Find("bag"),iTween.Hash("z",65f,"time",0.5f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.easeInElastic,"looptype",iTween.LoopType.none,"oncomplete","bageffect5","oncompletetarget",this.gameObject));
		
		
	}
	void bageffect5(){
		
		// Reset here because bageffect4 left the index at 7.
		counter = 0;
		
		// Moves the bag out to x 8 after 0.8 s; the end of the move calls bageffect6.
		iTween.MoveTo(GameObject.Find("bag"),iTween.Hash("x",8f,"y",0.3537584f,"delay",0.8f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.easeInBack,"looptype",iTween.LoopType.none,"oncomplete","bageffect6","oncompletetarget",gameObject));
		
	}
	void bageffect6(){
		
		task();
		
		// task starts the shared particle effect and sound; the potato moves follow 0.5 s later in
		// bageffect7.
		Invoke("bageffect7",0.5f);
		
	}
	void bageffect7(){
		
		counter = 0;
		// Any tweens still on the potatoes are stopped before the new rotations are queued, so
		// only these rotations act on them.
		iTween.Stop(potatoes1[0]);
		iTween.Stop(potatoes1[1]);
		iTween.Stop(potatoes1[2]);
		iTween.Stop(potatoes1[3]);
		iTween.Stop(potatoes1[4]);
		iTween.Stop(potatoes1[5]);
		iTween.Stop(potatoes1[6]);
		iTween.Stop(potatoes1[7]);
		
		// All eight turn to -111 degrees over 0.5 s after a 0.7 s delay, so they finish at 1.2 s,
		// before aloomove starts its first path move at 1.8 s.
		iTween.RotateTo(potatoes1[0],iTween.Hash("z",-111f,"time",0.5f,"delay",0.7f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
		iTween.RotateTo(potatoes1[1],iTween.Hash("z",-111f,"time",0.5f,"delay",0.7f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
		iTween.RotateTo(potatoes1[2],iTween.Hash("z",-111f,"time",0.5f,"delay",0.7f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
		iTween.RotateTo(potatoes1[3],iTween.Hash("z",-111f,"time",0.5f,"delay",0.7f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
		iTween.RotateTo(potatoes1[4],iTween.Hash("z",-111f,"time",0.5f,"delay",0.7f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
		iTween.RotateTo(potatoes1[5],iTween.Hash("z",-111f,"time",0.5f,"delay",0.7f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
		iTween.RotateTo(potatoes1[6],iTween.Hash("z",-111f,"time",0.5f,"delay",0.7f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
		iTween.RotateTo(potatoes1[7],iTween.Hash("z",-111f,"time",0.5f,"delay",0.7f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));
		
		// aloomove and the later aloomove2 share this timeline: bageffect9 fires 7 s from here and
		// aloomove2 waits another 1.8 s. potatoes2[0] therefore starts at about 8.8 s, well after
		// potatoes1[0] finished its path at about 3.8 s and revealed it.
		StartCoroutine("aloomove");
		
		Invoke("bageffect9",7f);		
	}
	/// <summary>
	/// Starts each potato on path1 at about 1.8, 2.8, 3.8, 4.6, 5.4, 6.1, 6.9 and 7.4 s, and every
	/// move reports to bageffect8. Each move takes the same linear 2 s, so they finish in start
	/// order, which lets bageffect8 use a running counter without knowing which potato ended.
	/// </summary>
	IEnumerator aloomove(){
		
		yield return new WaitForSeconds(1.8f);
		
		iTween.MoveTo(potatoes1[0],iTween.Hash("path",iTweenPath.GetPath("path1"),"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","bageffect8","oncompletetarget",this.gameObject));
		
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(potatoes1[1],iTween.Hash("path",iTweenPath.GetPath("path1"),"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","bageffect8","oncompletetarget",gameObject));
		
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(potatoes1[2],iTween.Hash("path",iTweenPath.GetPath("path1"),"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","bageffect8","oncompletetarget",gameObject));
		
		yield return new WaitForSeconds(0.8f);
		iTween.MoveTo(potatoes1[3],iTween.Hash("path",iTweenPath.GetPath("path1"),"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","bageffect8","oncompletetarget",gameObject));
		
		yield return new WaitForSeconds(0.8f);
		iTween.MoveTo(potatoes1[4],iTween.Hash("path",iTweenPath.GetPath("path1"),"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","bageffect8","oncompletetarget",gameObject));
		
		yield return new WaitForSeconds(0.7f);
		iTween.MoveTo(potatoes1[5],iTween.Hash("path",iTweenPath.GetPath("path1"),"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","bageffect8","oncompletetarget",gameObject));
		
		yield return new WaitForSeconds(0.8f);
		iTween.MoveTo(potatoes1[6],iTween.Hash("path",iTweenPath.GetPath("path1"),"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","bageffect8","oncompletetarget",gameObject));
		
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(potatoes1[7],iTween.Hash("path",iTweenPath.GetPath("path1"),"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","bageffect8","oncompletetarget",gameObject));
		
	}
	/// <summary>
	/// Swaps a finished potato for its potatoes2 twin. Example: the first completion arrives with
	/// counter 0, hides potatoes1[0], shows potatoes2[0], and leaves counter at 1 for the next
	/// completion.
	/// </summary>
	void bageffect8(){
		
		potatoes1[counter].GetComponent<MeshRenderer>().enabled = false;
		
		potatoes2[counter].GetComponent<MeshRenderer>().enabled = true;
		
		counter++;
		
	}
	/// <summary>
	/// Sends potatoes2 along path2 in index order; on the bageffect7 timeline the last one starts
	/// at about 12.3 s, after potatoes1[7] swapped it in at about 9.4 s. The final task and the
	/// placement of next come 1.3 s after that last start, while its 2 s move is still running.
	/// </summary>
	IEnumerator aloomove2(){
		
		yield return new WaitForSeconds(1.8f);
		
		iTween.MoveTo(potatoes2[0],iTween.Hash("path",iTweenPath.GetPath("path2"),"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","bageffect10","oncompletetarget",gameObject));
		
		yield return new WaitForSeconds(0.8f);
		iTween.MoveTo(potatoes2[1],iTween.Hash("path",iTweenPath.GetPath("path2"),"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","bageffect10","oncompletetarget",gameObject));
		
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo(potatoes2[2],iTween.Hash("path",iTweenPath.GetPath("path2"),"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","bageffect10","oncompletetarget",gameObject));
		
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(potatoes2[3],iTween.Hash("path",iTweenPath.GetPath("path2"),"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","bageffect10","oncompletetarget",gameObject));
		
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo(potatoes2[4],iTween.Hash("path",iTweenPath.GetPath("path2"),"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","bageffect10","oncompletetarget",gameObject));
		
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(potatoes2[5],iTween.Hash("path",iTweenPath.GetPath("path2"),"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","bageffect10","oncompletetarget",gameObject));
		
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo(potatoes2[6],iTween.Hash("path",iTweenPath.GetPath("path2"),"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","bageffect10","oncompletetarget",gameObject));
		
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(potatoes2[7],iTween.Hash("path",iTweenPath.GetPath("path2"),"time",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","bageffect10","oncompletetarget",gameObject));
		
		yield return new WaitForSeconds(1.3f);
		task();

		GameObject.Find ("next").transform.localPosition = new Vector2(3.52f,-2.63f);
		
	}
	void bageffect9(){
		
		StartCoroutine("aloomove2");
		
	}
	void bageffect10(){
	}
	void next(){
		
		// Loads the scene whose build index follows the current one.
		Application.LoadLevel(Application.loadedLevel+1);
	}
	void task(){

		// Both objects are looked up by name on each call, and GameObject.Find only sees active
		// objects, so they must be active in the scene whenever a step ends.
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("yee").GetComponent<AudioSource>().Play();
	}
	// Update is called once per frame
	void Update () {
		
		
	}
	
}
