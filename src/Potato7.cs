/*
 * Plays a scripted cooking sequence in which each step starts the next, mostly through iTween
 * "oncomplete" callbacks that name a method on this object, with Invoke and a coroutine for the
 * timed steps. The stages run in order: oil bottle, lighter and stove fire, slices sliding while
 * the chips layer fades in, a countdown board, the machine, the vessel, and finally a next-scene
 * control. The public oileffect2 and lightereffect2 and the handlers pipebtn, machinebtn,
 * vesselbtn and next are not called inside this class, and most chains end by enabling the arrow
 * or button for the following stage. Every scene object is reached with GameObject.Find by name,
 * so the scene names must match exactly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Potato7 : MonoBehaviour {

	public GameObject stovefire;
	public GameObject sliceparticals;
	public GameObject smoke;
	public GameObject mask;
	/// <summary>
	/// Set by effect2 and polled by Update to fade the chips layer in; Update clears it once alpha
	/// reaches 0.8.
	/// </summary>
	bool chipscolor;

	// Use this for initialization
	void Start () {
		chipscolor=false;
		// The "oncomplete" strings are method names sent to "oncompletetarget" (this gameObject),
		// which is how private methods here get called; renaming a method breaks the chain without
		// a compile error.
		iTween.MoveTo(GameObject.Find("oilbottle"),iTween.Hash("x",3.49f,"y",0.01f,"delay",0.2f,"time",0.5,"islocal",true,"easetype",iTween.EaseType.easeInOutExpo,"looptype",iTween.LoopType.none,"oncomplete","oileffect","oncompletetarget",gameObject));
	}

	private void oileffect()
	{
		// Drag is added only once the bottle has arrived, and the pingPong loop keeps pulsing its
		// scale between the current value and 1.1 as a hint.
		GameObject.Find("oilbottle").AddComponent<Drag>();
		iTween.ScaleTo(GameObject.Find("oilbottle"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInOutCubic,"looptype",iTween.LoopType.pingPong));
	}

	public void oileffect2()
	{
		// The bottle springs back to the same spot Start used, and the tilt to -26° waits 0.8 s,
		// so it begins just after the 0.2 s delay plus 0.5 s move finish.
		iTween.MoveTo(GameObject.Find("oilbottle"),iTween.Hash("x",3.49f,"y",0.01f,"delay",0.2f,"time",0.5,"islocal",true,"easetype",iTween.EaseType.spring,"looptype",iTween.LoopType.none));
		iTween.RotateTo(GameObject.Find("oilbottle"),iTween.Hash("z",-26f,"delay",0.8f,"time",0.5,"islocal",true,"easetype",iTween.EaseType.easeInQuad,"looptype",iTween.LoopType.none,"oncomplete","oileffect3","oncompletetarget",gameObject));
	}

	private void oileffect3()
	{
		GameObject.Find("oilsound").GetComponent<AudioSource>().Play();
		GameObject.Find("oilparticals").GetComponent<ParticleSystem>().Play();
		iTween.ScaleTo(GameObject.Find("layeroil"),iTween.Hash("x",1f,"y",1f,"time",2f,"delay",2f,"easetype",iTween.EaseType.easeInQuad,"looptype",iTween.LoopType.none));
		// The pour lasts 3.5 s, but layeroil grows from 2 s to 4 s, so the oil layer keeps growing
		// for about 0.5 s after sound and particles stop in oileffect4.
		Invoke("oileffect4",3.5f);
	}

	private void oileffect4()
	{
		GameObject.Find("oilsound").GetComponent<AudioSource>().Stop();
		GameObject.Find("oilparticals").GetComponent<ParticleSystem>().Stop();
		// The bottle tips further to -92° before oileffect5 springs it off to x 8.289.
		iTween.RotateTo(GameObject.Find("oilbottle"),iTween.Hash("z",-92f,"delay",0.4f,"time",0.5,"islocal",true,"easetype",iTween.EaseType.easeInQuad,"looptype",iTween.LoopType.none,"oncomplete","oileffect5","oncompletetarget",gameObject));
	}

	private void oileffect5()
	{
		iTween.MoveTo(GameObject.Find("oilbottle"),iTween.Hash("x",8.289f,"y",0.01f,"delay",0.2f,"time",0.5,"islocal",true,"easetype",iTween.EaseType.spring,"looptype",iTween.LoopType.none,"oncomplete","oileffect6","oncompletetarget",gameObject));
	}

	private void oileffect6()
	{
		// Marks the oil stage done, then the lighter moves in and gets the same drag-and-pulse
		// treatment as the bottle.
		task();
		iTween.MoveTo(GameObject.Find("lighter"),iTween.Hash("x",3.83f,"y",0.547f,"delay",0.2f,"time",0.5,"islocal",true,"easetype",iTween.EaseType.easeInOutExpo,"looptype",iTween.LoopType.none,"oncomplete","lightereffect","oncompletetarget",gameObject));
	}

	private void lightereffect()
	{
		GameObject.Find("lighter").AddComponent<Drag>();
		iTween.ScaleTo(GameObject.Find("lighter"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInOutCubic,"looptype",iTween.LoopType.pingPong));
	}

	public void lightereffect2()
	{
		// Same timing pattern as oileffect2: the 0.8 s rotation delay lets the 0.2 s plus 0.5 s
		// move finish before the lighter tilts.
		iTween.MoveTo(GameObject.Find("lighter"),iTween.Hash("x",0.309f,"y",-2.406f,"delay",0.2f,"time",0.5,"islocal",true,"easetype",iTween.EaseType.spring,"looptype",iTween.LoopType.none));
		iTween.RotateTo(GameObject.Find("lighter"),iTween.Hash("z",-14f,"delay",0.8f,"time",0.5,"islocal",true,"easetype",iTween.EaseType.easeInQuad,"looptype",iTween.LoopType.none,"oncomplete","lightereffect3","oncompletetarget",gameObject));
	}

	private void lightereffect3()
	{
		// The fire appears only when the tilt completes; the exit move (0.4 s delay) and the
		// rotation to -98° (0.1 s delay) then overlap, and the rotation's completion drives
		// lightereffect4.
		stovefire.SetActive(true);		
		iTween.MoveTo(GameObject.Find("lighter"),iTween.Hash("x",7.54f,"y",-2.406f,"delay",0.4f,"time",0.5,"islocal",true,"easetype",iTween.EaseType.spring,"looptype",iTween.LoopType.none));
		iTween.RotateTo(GameObject.Find("lighter"),iTween.Hash("z",-98f,"delay",0.1f,"time",0.5,"islocal",true,"easetype",iTween.EaseType.easeInQuad,"looptype",iTween.LoopType.none,"oncomplete","lightereffect4","oncompletetarget",gameObject));
	}

	private void lightereffect4()
	{
		task();
		GameObject.Find("chipsarrow").GetComponent<MeshRenderer>().enabled=true;
		// The "on" button becomes clickable here and is disabled again by pipebtn.
		GameObject.Find("on").GetComponent<tk2dButton>().enabled=true;
	}

	private void pipebtn()
	{
		GameObject.Find("off").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find("on").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("chipsarrow").GetComponent<MeshRenderer>().enabled=false;
		// The slices slide for 10 s and call effect about 10.2 s later, while effect2 fires at 3
		// s, so the chips fade runs during the slide.
		iTween.MoveTo(GameObject.Find("slices"),iTween.Hash("x",12.69f,"y",2.205f,"delay",0.2f,"time",10f,"islocal",true,"easetype",iTween.EaseType.easeInQuad,"looptype",iTween.LoopType.none,"oncomplete","effect","oncompletetarget",gameObject));	
		Invoke("effect2",3f);
    }
	private void effect2()
	{
		// Hiding the mask and raising the flag starts the alpha fade in Update.
		mask.SetActive(false);
		chipscolor=true;
	}

	private void effect()
	{
		task();
		smoke.SetActive(true);
		// Started by name, so the string must match the coroutine method.
		StartCoroutine("timer");
	}

	/// <summary>
	/// Timeline: board slides in at 2 s, digits 5 to 0 count down one per second from 3.5 s, the
	/// oil layers swap at 7.5 s, the board leaves at 8.5 s, the machine enters at 10.9 s and its
	/// arrow and on1 button appear at 11.75 s.
	/// </summary>
	IEnumerator timer()
	{
		yield return new WaitForSeconds(2f);
		iTween.MoveTo(GameObject.Find("board"),iTween.Hash("x",3.41f,"y",1.55f,"delay",0.4f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.easeInOutExpo,"looptype",iTween.LoopType.none));
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("timersound").GetComponent<AudioSource>().Play();
		// Each digit is its own object named by the digit, shown or hidden only by toggling its
		// MeshRenderer.
		GameObject.Find("5").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("4").GetComponent<MeshRenderer>().enabled=true;
		yield return new WaitForSeconds(1f);
		GameObject.Find("4").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("3").GetComponent<MeshRenderer>().enabled=true;
		yield return new WaitForSeconds(1f);
		GameObject.Find("3").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("2").GetComponent<MeshRenderer>().enabled=true;
		yield return new WaitForSeconds(1f);
		GameObject.Find("2").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("1").GetComponent<MeshRenderer>().enabled=true;
		yield return new WaitForSeconds(1f);
		GameObject.Find("1").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("0").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find("timersound").GetComponent<AudioSource>().Stop();
		// The fresh oil layer is hidden by zero scale and replaced by layeroil2 at full size,
		// which machinebtn later shrinks.
		GameObject.Find("layeroil").transform.localScale=new Vector2(0,0);
		GameObject.Find("layeroil2").transform.localScale=new Vector2(1f,1f);
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("board"),iTween.Hash("x",7.5f,"y",1.55f,"delay",0.4f,"time",0.4f,"islocal",true,"easetype",iTween.EaseType.spring,"looptype",iTween.LoopType.none));
		yield return new WaitForSeconds(0.4f);
		task();
		yield return new WaitForSeconds(2f);
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("x",2.14f,"y",1.78f,"delay",0.1f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.easeInOutExpo,"looptype",iTween.LoopType.none));
		yield return new WaitForSeconds(0.85f);
		GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find("on1").GetComponent<tk2dButton>().enabled=true;

	}

	private void machinebtn()
	{
		GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
		GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("part1").GetComponent<AutoMoveAndRotate>().enabled=true;
		GameObject.Find("on1").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("off1").GetComponent<MeshRenderer>().enabled=true;
		// layeroil2 shrinks from 3 s to 5 s and machineEffect runs at the end, so part1 spins for
		// about 5 s.
		iTween.ScaleTo(GameObject.Find("layeroil2"),iTween.Hash("x",0f,"y",0f,"time",2f,"delay",3f,"easetype",iTween.EaseType.easeInQuad,"looptype",iTween.LoopType.none,"oncomplete","machineEffect","oncompletetarget",gameObject));	
	}
	
	private void machineEffect()
	{
		GameObject.Find("part1").GetComponent<AutoMoveAndRotate>().enabled=false;
		GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("x",8.31f,"y",2.27f,"delay",0.1f,"time",1.5f,"islocal",true,"easetype",iTween.EaseType.spring,"looptype",iTween.LoopType.none));
		stovefire.SetActive(false);
		smoke.SetActive(false);
		task();
		// Opens the vessel stage; vesselbtn disables this button again so the tilt runs once per
		// click.
		GameObject.Find("vessel").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("vesselarrow").GetComponent<MeshRenderer>().enabled=true;
	}

	private void vesselbtn()
	{
		GameObject.Find("vessel").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("vesselarrow").GetComponent<MeshRenderer>().enabled=false;
		iTween.RotateTo(GameObject.Find("vessel"),iTween.Hash("z",-27f,"delay",0.3f,"time",1,"islocal",true,"easetype",iTween.EaseType.easeInQuad,"looptype",iTween.LoopType.none,"oncomplete","vesselEffect","oncompletetarget",gameObject));
	}

	private void vesselEffect()
	{	
		GameObject.Find("gear1").GetComponent<AutoMoveAndRotate>().enabled=true;
		GameObject.Find("gear2").GetComponent<AutoMoveAndRotate>().enabled=true;
		// The chips layer shrinks to zero over 3.5 s while slice particles play; its completion
		// stops them in vesselEffect2 and tilts the vessel back to 0°.
		iTween.ScaleTo(GameObject.Find("chipslayer"),iTween.Hash("x",0f,"y",0f,"time",3.5f,"delay",0.1f,"easetype",iTween.EaseType.easeInQuad,"looptype",iTween.LoopType.none,"oncomplete","vesselEffect2","oncompletetarget",gameObject));	
		sliceparticals.SetActive(true);
	}

	private void vesselEffect2()
	{	
		sliceparticals.GetComponent<ParticleSystem>().Stop();
		iTween.RotateTo(GameObject.Find("vessel"),iTween.Hash("z",0f,"delay",0.3f,"time",1,"islocal",true,"easetype",iTween.EaseType.easeInQuad,"looptype",iTween.LoopType.none,"oncomplete","vesselEffect3","oncompletetarget",gameObject));
	}

	private void vesselEffect3()
	{
		task();
		// Moves the next control to a fixed on-screen position so it can be used.
		GameObject.Find("next").transform.localPosition=new Vector2(3.52f,-2.63f);
	}

	/// <summary>
	/// Shared completion feedback, played at the end of each stage.
	/// </summary>
	private void task()
	{
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("yee").GetComponent<AudioSource>().Play();
	}

	private void next()
	{
		// Loads the scene after the current one in build order.
		Application.LoadLevel(Application.loadedLevel+1);
	}
	
	// Update is called once per frame
	void Update () {
		if(chipscolor==true)
		{
			// Alpha rises 0.004 per frame with RGB forced to white; from 0 it passes 0.8 after
			// about 200 frames (about 3.3 s at 60 fps), so the fade speed depends on frame rate.
			GameObject.Find("chipslayer").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("chipslayer").GetComponent<tk2dSprite>().color.a+0.004f);	
			if(GameObject.Find("chipslayer").GetComponent<tk2dSprite>().color.a>=0.8f)
			{
				chipscolor=false;
				// Snaps to full opacity instead of fading the last 0.2.
				GameObject.Find("chipslayer").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);	
			}
		}
	}

}
