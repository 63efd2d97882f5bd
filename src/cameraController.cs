/*
 * Maps paired press and release handlers to motion of the "machine" object and the "m2" arm. Each
 * press starts a tween toward one limit and plays the machine sound, and the matching release
 * pauses that tween and stops the sound.
 */
using UnityEngine;

public class cameraController : MonoBehaviour {
	void Start () {
	
	}
	public void Leftdown(){
		// A new 2.5 s tween starts from the current position, so a short remaining distance gives
		// slower movement. The left limit is x = 0.5 and the right limit is x = 4.109.
		iTween.MoveTo(GameObject.Find ("machine"),iTween.Hash("x",0.5f,"islocal",true,"time",2.5f,"easetype",iTween.EaseType.linear));
		// Resume restarts tweens that an earlier release paused.
		iTween.Resume(GameObject.Find ("machine"));
		GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
	}
	public void Leftup(){
		iTween.Pause(GameObject.Find ("machine"));
		GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
	}
	public void Rightdown(){
		iTween.MoveTo(GameObject.Find ("machine"),iTween.Hash("x",4.109f,"islocal",true,"time",2.5f,"easetype",iTween.EaseType.linear));
		iTween.Resume(GameObject.Find ("machine"));
		GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
	}
	public void Rightup(){
		iTween.Pause(GameObject.Find ("machine"));
		GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
	}
	public void UPdown(){
		// The arm rotates between z = 0 for UP and z = 150.195 for Down.
		iTween.RotateTo(GameObject.Find ("m2"),iTween.Hash("z",0f,"islocal",true,"time",2.5f,"easetype",iTween.EaseType.linear));
		iTween.Resume(GameObject.Find ("m2"));
		GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
	}
	public void UPup(){
		// Pausing, rather than stopping, leaves the tween in place so the next press can resume
		// it.
		iTween.Pause(GameObject.Find ("m2"));
		GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
	}
	public void Downdown(){
		iTween.RotateTo(GameObject.Find ("m2"),iTween.Hash("z",150.195f,"islocal",true,"time",2.5f,"easetype",iTween.EaseType.linear));
		iTween.Resume(GameObject.Find ("m2"));
		GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
	}
	public void Downup(){
		iTween.Pause(GameObject.Find ("m2"));
		GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
	}
	void Update () {
	
	}
}
