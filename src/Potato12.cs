/*
 * Runs a fixed, timed animation sequence in which iTween completion callbacks chain Start,
 * machineEffect, partEffect, partEffect2 and partEffect3. machinePart1btn is not called here, so
 * the chain pauses until something invokes it by name. Every step finds scene objects by name with
 * GameObject.Find, so each named object must exist and be active when its step runs, or the call
 * fails on null.
 */
using UnityEngine;


public class Potato12 : MonoBehaviour {


	// Use this for initialization
	
	
	private void Start()
	{
		// The oncomplete strings are method names looked up on oncompletetarget, so renaming
		// machineEffect or any later callback silently breaks the chain.
		iTween.MoveTo(GameObject.Find("bg"),iTween.Hash("x", -9.55f , "delay", 0.2f , "time", 5.0f, "easetype", iTween.EaseType.linear,  "looptype", iTween.LoopType.none, "oncomplete","machineEffect","oncompletetarget",gameObject));
		GameObject.Find("trucksound").GetComponent<AudioSource>().Play();
	}
	void machineEffect(){
		// Once the background scroll ends, the tires and truck sound stop, and the arrow and part1
		// button are enabled to prompt the next step.
		GameObject.Find("tire1").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find("tire2").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find("trucksound").GetComponent<AudioSource>().Stop();
		GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("part1").GetComponent<tk2dButton>().enabled = true;
	}
	void machinePart1btn(){
		GameObject.Find("mixersound").GetComponent<AudioSource>().Play();
		GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled = false;
		// Disabling the button before the tween keeps a second press from starting another move
		// and another callback chain.
		GameObject.Find("part1").GetComponent<tk2dButton>().enabled = false;
		// With islocal, x 3.15 and y 0.85 are relative to part1's parent.
		iTween.MoveTo(GameObject.Find("part1"),iTween.Hash("x", 3.15f ,"y",0.85f, "delay", 0.2f , "time", 1.0f, "islocal",true,"easetype", iTween.EaseType.linear,  "looptype", iTween.LoopType.none,"oncomplete","partEffect","oncompletetarget",gameObject));
	}
	void partEffect(){
		GameObject.Find("mixersound").GetComponent<AudioSource>().Stop();
		GameObject.Find("trucksound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("x",-0.61f,"y",-0.756f,"delay",0.2f,"time",4.0f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","partEffect2","oncompletetarget",gameObject));
		GameObject.Find("tire1").GetComponent<AutoMoveAndRotate>().enabled = true;
		GameObject.Find("tire2").GetComponent<AutoMoveAndRotate>().enabled = true;
		// The z rate is -100 degrees per second here and +100 in partEffect2, which reverses the
		// tire spin between the two machine moves.
		GameObject.Find("tire1").GetComponent<AutoMoveAndRotate>().rotateDegreesPerSecond.value = new Vector3(0,0,-100);
		GameObject.Find("tire2").GetComponent<AutoMoveAndRotate>().rotateDegreesPerSecond.value = new Vector3(0,0,-100);
	}
	void partEffect2(){
		GameObject.Find("tire1").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find("tire2").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find("box1").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("box2").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("box3").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("tire1").GetComponent<AutoMoveAndRotate>().rotateDegreesPerSecond.value = new Vector3(0,0,100);
		GameObject.Find("tire2").GetComponent<AutoMoveAndRotate>().rotateDegreesPerSecond.value = new Vector3(0,0,100);
        // The 0.7 second Invoke matches the tween's 0.7 second delay, so the tires restart just as
        // the machine begins moving.
        Invoke("tiremove", 0.7f);
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("x",-2.55f,"y",-0.756f,"delay",0.7f,"time",4.0f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","partEffect3","oncompletetarget",gameObject));
	}
	void tiremove(){
		GameObject.Find("tire1").GetComponent<AutoMoveAndRotate>().enabled = true;
		GameObject.Find("tire2").GetComponent<AutoMoveAndRotate>().enabled = true;
	}
	void partEffect3(){
		GameObject.Find("tire1").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find("tire2").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find("trucksound").GetComponent<AudioSource>().Stop();
		// This tween has no oncomplete, so the callback chain ends here.
		iTween.MoveTo(GameObject.Find("part1"),iTween.Hash("x", 3.15f ,"y",-0.98f, "delay", 0.2f , "time", 1.0f, "islocal",true,"easetype", iTween.EaseType.linear,  "looptype", iTween.LoopType.none));
        task();
        // next is placed at a fixed local position.
        GameObject.Find("next").transform.localPosition = new Vector2(3.52f, -2.63f);
	}
	private void task()
    {
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("yee").GetComponent<AudioSource>().Play();
    }

    private void next()
    {
        // Loads the scene whose build index is one past the current one, so a following scene must
        // exist in the build list.
        Application.LoadLevel(Application.loadedLevel + 1);
    }

    private void Update()
	{
	}
	
}
