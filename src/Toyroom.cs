/*
 * Runs a room sequence driven by outside calls and iTween completion callbacks. Each call to
 * toyeffect counts a toy, and the thirteenth one plays the task effect and slides the machine in.
 * When that move finishes, the machine becomes draggable and pulses. A later call to
 * machineeffect2 sends the machine away, and its completion plays the task effect again, drops the
 * furniture in and enables the next button. The toycounter field and the GameObject names looked
 * up with Find are the only shared state.
 */
using UnityEngine;
using System.Collections;

public class Toyroom : MonoBehaviour 
{
	private int toycounter;
	
	void Start()
	{
		toycounter = 0;

	}
	
	/// <summary>
	/// Furniture delays step by 0.3s from 0.5s to 2.0s and each move lasts 0.5s, so the last piece
	/// lands at 2.5s.
	/// </summary>
	void furniture()
	{
		iTween.MoveTo(GameObject.Find("cupboard"),iTween.Hash("x",-3.71f,"y",0.2119717f,"delay",0.5f,"time",0.5f ,"islocal",true, "easetype", iTween.EaseType.easeOutBack, "looptype",iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find("sofa"),iTween.Hash("x",-1.43f,"y",-0.07945772f,"delay",0.8f,"time",0.5f ,"islocal",true, "easetype", iTween.EaseType.easeOutBack, "looptype",iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find("table"),iTween.Hash("x",-1.419547f,"y",-1.004147f,"delay",1.1f,"time",0.5f ,"islocal",true, "easetype", iTween.EaseType.easeOutBack, "looptype",iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find("carpet"),iTween.Hash("x",0.4031879f,"y",-2.028366f,"delay",1.4f,"time",0.5f ,"islocal",true, "easetype", iTween.EaseType.easeOutBack, "looptype",iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find("stool"),iTween.Hash("x",-3.954272f,"y",-2.359685f,"delay",1.7f,"time",0.5f ,"islocal",true, "easetype", iTween.EaseType.easeOutBack, "looptype",iTween.LoopType.none));
		iTween.MoveTo(GameObject.Find("gamla"),iTween.Hash("x",3.471321f,"y",-1.970473f,"delay",2f,"time",0.5f ,"islocal",true, "easetype", iTween.EaseType.easeOutBack, "looptype",iTween.LoopType.none));

		// furniture2 runs alongside the tweens and plays five throw sounds 0.45s apart, at 0.45,
		// 0.9, 1.35, 1.8 and 2.25s.
		StartCoroutine("furniture2");
		
	}
	
	IEnumerator furniture2()
	{
		yield return new WaitForSeconds(0.45f);
		GameObject.Find("throwsound1").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.45f);
		GameObject.Find("throwsound2").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.45f);
		GameObject.Find("throwsound3").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.45f);
		GameObject.Find("throwsound4").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.45f);
		GameObject.Find("throwsound5").GetComponent<AudioSource>().Play();
	
	}
	
	public void toyeffect()
	{
		toycounter += 1;
		GameObject.Find("funnysound").GetComponent<AudioSource>().Play();
		// Uses equality, so only the thirteenth call fires this branch, and later calls just play
		// the sound.
		if( toycounter == 13 )
		{
			GameObject.Find("shadow").transform.localScale = new Vector2(0, 0);
			task();
			Invoke("toyeffect2",1.9f);
		}
		
	}
	
	void toyeffect2()
	{
				
		// oncompletetarget sends the callback to this object instead of the machine, which has no
		// machineeffect of its own.
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("x",-3.595517f,"y",-1.075459f,"delay",0.3f,"time",0.7f ,"islocal",true, "easetype", iTween.EaseType.easeOutBack, "looptype",iTween.LoopType.none,"oncomplete","machineeffect","oncompletetarget",this.gameObject));
	}
	
	void machineeffect()
	{
		GameObject.Find("machine").AddComponent<Drag>();
		// With pingPong the scale keeps pulsing between sizes until something stops the tween.
		iTween.ScaleTo(GameObject.Find("machine"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype",iTween.LoopType.pingPong));
	}
	
	public void machineeffect2()
	{
	    GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();	
		GameObject.Find("machineparticals").GetComponent<ParticleSystem>().Stop();
		// Only x is given, so the machine slides sideways off to x 8.21 after a 1.4s pause,
		// keeping its y.
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("x",8.21f,"delay",1.4f,"time",0.8f ,"islocal",true, "easetype", iTween.EaseType.easeInBack, "looptype",iTween.LoopType.none,"oncomplete","machineeffect3","oncompletetarget",this.gameObject));
	}
	
	void machineeffect3()
	{
		task();
		furniture();
		// The 4.3s wait outlasts the furniture, which finishes at 2.5s, so the button appears
		// after everything has landed.
		Invoke("next2",4.3f);
	}
	
	void next2()
	{
		// Setting alpha to 1 makes the next sprite fully opaque before its button is enabled.
		GameObject.Find("next").GetComponent<tk2dSprite>().color= new Color(1, 1, 1, 1);
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
	}
	
	void task()
	{
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("yee").GetComponent<AudioSource>().Play();
		
	}
	
	void next()
	{
		// The flag is set before level 4 loads so the room selection can read it there.
		Selectroom.toyroom = true;
		Application.LoadLevel(4);
	}
	
	void Update () 
	{
	
	}
}
