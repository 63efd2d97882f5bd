/*
 * Runs a five-round machine sequence: Start slides Packets in, and each Packets tween that names
 * effect re-arms the machine button when it finishes. machinebtn runs the machine for 4 s, then
 * machinebtnEffect counts the round and moves Packets to its next stop. The fifth round ends the
 * scene instead.
 */
using UnityEngine;

public class Potato8 : MonoBehaviour {

	public GameObject gear1, gear2, sliceparticals;
	/// <summary>
	/// Completed machine rounds; machinebtnEffect reads it just after incrementing to pick Packets'
	/// next x stop.
	/// </summary>
	private int counter;

	// Use this for initialization
	void Start () {

		counter = 0;
		// The opening slide runs 4 s after a 0.2 s delay, and its oncomplete call to effect is
		// what first enables the machine button.
		iTween.MoveTo(GameObject.Find("Packets"),iTween.Hash("x",4.780f,"y",-1.062f,"delay",.2f,"time",4f,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart,"looptype",iTween.LoopType.none,"oncomplete","effect","oncompletetarget",gameObject));
		GameObject.Find("part1").GetComponent<AutoMoveAndRotate>().enabled = true;
		gear1.SetActive(true);
		gear2.SetActive(false);
	}

	void effect(){

		gear2.SetActive(true);
		gear1.SetActive(false);
		GameObject.Find("machinebtn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled = true;
	}

	void machinebtn(){

		GameObject.Find("part2").GetComponent<AutoMoveAndRotate>().enabled = true;
		GameObject.Find("mixersound2").GetComponent<AudioSource>().Play();
		GameObject.Find("on").GetComponent<MeshRenderer>().enabled = true;
		// Disabling the button at once stops a second press from queuing another 4 s Invoke while
		// the machine runs.
		GameObject.Find("machinebtn").GetComponent<tk2dButton>().enabled = false;
		sliceparticals.SetActive(true);
		GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled = false;
		Invoke("machinebtnEffect",4f);
	}

	void machinebtnEffect(){
		
		GameObject.Find("on").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("part2").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find("mixersound2").GetComponent<AudioSource>().Stop();
		sliceparticals.SetActive(false);
		gear2.SetActive(false);
		gear1.SetActive(true);

		counter++;

		// Rounds 1 to 4 move Packets along x through 6.59, 8.37, 10.19 and 11.87, and each of
		// these slides calls effect again; y stays -1.062.
		if(counter == 1){
			gear1.SetActive(true);
			gear2.SetActive(false);
			iTween.MoveTo(GameObject.Find("Packets"),iTween.Hash("x",6.590f,"y",-1.062f,"delay",.2f,"time",2f,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart,"looptype",iTween.LoopType.none,"oncomplete","effect","oncompletetarget",gameObject));
		}
		if(counter == 2){
			iTween.MoveTo(GameObject.Find("Packets"),iTween.Hash("x",8.370f,"y",-1.062f,"delay",.2f,"time",2f,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart,"looptype",iTween.LoopType.none,"oncomplete","effect","oncompletetarget",gameObject));
		}
		if(counter == 3){
			iTween.MoveTo(GameObject.Find("Packets"),iTween.Hash("x",10.190f,"y",-1.062f,"delay",.2f,"time",2f,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart,"looptype",iTween.LoopType.none,"oncomplete","effect","oncompletetarget",gameObject));
		}
		if(counter == 4){
			iTween.MoveTo(GameObject.Find("Packets"),iTween.Hash("x",11.87f,"y",-1.062f,"delay",.2f,"time",2f,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart,"looptype",iTween.LoopType.none,"oncomplete","effect","oncompletetarget",gameObject));
		}
		if(counter == 5){
			// This slide has no oncomplete, so effect never runs and the button stays disabled
			// after the fifth round.
			iTween.MoveTo(GameObject.Find("Packets"),iTween.Hash("x",15.870f,"y",-1.062f,"delay",.2f,"time",2f,"islocal",true,"easetype",iTween.EaseType.easeInOutQuart,"looptype",iTween.LoopType.none));
			task();
			GameObject.Find("next").transform.localPosition = new Vector2(3.52f,-2.63f);
		}
	}

	void task(){
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("yee").GetComponent<AudioSource>().Play();
	}

	void next(){
		Application.LoadLevel(1);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
