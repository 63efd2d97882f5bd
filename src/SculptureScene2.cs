/*
 * Runs a shorter two-tool scene: the axe step, then the wood tool step. The steps are chained by
 * iTween oncomplete callbacks that call the next method by name on this object. Start clears seven
 * shared GameManager flags and hides seven arrows. The public axeeffect2 and woodtooleffect2 are
 * not called in this class and end each step from outside. woodtooleffect2 acts only once test6
 * and test7 are both true.
 */
using UnityEngine;

public class SculptureScene2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// All seven flags start false, so woodtooleffect2's check passes only after something sets
		// test6 and test7 to true.
		GameManager.Instance.test1 = false;
		GameManager.Instance.test2 = false;
		GameManager.Instance.test3 = false;
		GameManager.Instance.test4 = false;
		GameManager.Instance.test5 = false;
		GameManager.Instance.test6 = false;
		GameManager.Instance.test7 = false;
		
		GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("arrow2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("arrow3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("arrow4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("arrow5").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("arrow6").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("arrow7").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		// Only the axe button is pulsed here; Start does not change its tk2dButton enabled state.
		iTween.ScaleTo(GameObject.Find("axebtn"), iTween.Hash("x", 0.9f, "y", 0.9f, "time", 0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	
	void axeBTN(){
		GameObject.Find("axebtn").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(GameObject.Find("axebtn"));
		
		GameObject.Find("axebtn").transform.localScale = new Vector3(0.8f, 0.8f, 1f);
		iTween.MoveTo(GameObject.Find("axe"), iTween.Hash("x", -2.301773f, "y", -0.4196056f,"delay", 0.0f, "time", 0.5f,"easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "axeeffect", "oncompletetarget", gameObject));
	}
	
	void axeeffect(){
		GameObject.Find("axe").AddComponent<Drag>();
		iTween.ScaleTo(GameObject.Find("axe"), iTween.Hash("x", 0.9f, "y", 0.9f, "time", 0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	
	/// <summary>
	/// Stops the axe's tweens, sound and particles, then after 0.3 s moves it off to x -8.13 over
	/// 0.8 s, reaching axeeffect3 on completion.
	/// </summary>
	public void axeeffect2(){
		iTween.Stop(GameObject.Find("axe"));
		GameObject.Find("axesound").GetComponent<AudioSource>().Stop();
		GameObject.Find("axeparticals").GetComponent<ParticleSystem>().Stop();
		
		iTween.MoveTo(GameObject.Find("axe"), iTween.Hash("x", -8.13f, "y", -0.77f,"delay", 0.3f, "time", 0.8f,"easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "axeeffect3", "oncompletetarget", gameObject));
	}
	
	void axeeffect3(){
		task();
		GameObject.Find("woodtoolbtn").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("woodtoolbtn"), iTween.Hash("x", 0.85f, "y", 0.85f, "time", 0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	
	void woodtoolBTN(){
		GameObject.Find("woodtoolbtn").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(GameObject.Find("woodtoolbtn"));
		GameObject.Find("woodtoolbtn").transform.localScale = new Vector3(0.8f, 0.8f, 1f);
		iTween.MoveTo(GameObject.Find("woodtool"), iTween.Hash("x", 1.912567f, "y", -0.7047477f,"delay", 0.0f, "time", 0.5f,"easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "woodtooleffect", "oncompletetarget", gameObject));
	}
	
	void woodtooleffect(){
		GameObject.Find("woodtool").AddComponent<Drag>();
		iTween.ScaleTo(GameObject.Find("woodtool"), iTween.Hash("x", 0.9f, "y", 0.9f, "time", 0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	
	public void woodtooleffect2(){
		// If either flag is false the call does nothing, so it can be made repeatedly until both
		// are set.
		if(GameManager.Instance.test6 && GameManager.Instance.test7){
			GameObject.Find("woodtoolsound").GetComponent<AudioSource>().Stop();
			GameObject.Find("woody").GetComponent<ParticleSystem>().Stop();
			// Removes the Drag component that woodtooleffect added before the exit move starts.
			Destroy(GameObject.Find("woodtool").GetComponent<Drag>());
			iTween.MoveTo(GameObject.Find("woodtool"), iTween.Hash("x", -8.13f, "y", -0.77f,"time", 0.5f,"delay", 0.8f,"easeType", iTween.EaseType.easeInBack, "oncomplete", "woodtooleffect3", "oncompletetarget", gameObject));
		}
	}
	
	void woodtooleffect3(){
		task();
		// This is the last step, so the next-scene button slides in.
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 2.32f, "y", 3.24f,"delay", 0.0f, "time", 0.5f,"easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
	}
	
	void backBTN(){
		// Loads the previous scene in build order.
		Application.LoadLevel (Application.loadedLevel - 1);
	}
	
	void NextBTN(){
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	
	/// <summary>
	/// Same reward as in the first scene: a particle burst plus a sound.
	/// </summary>
	void task(){
		GameObject.Find("taskparticals").GetComponent<ParticleSystem>().Play();
		GameObject.Find("welldone").GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
