/*
 * Runs a tool-picking scene. Start clears GameManager.test2, hides the arrow and slides the title
 * text in. Three seconds later it makes six tools draggable and pulsing. When tooleffect is
 * called, it plays the success feedback, sets test2 and loads scene 1 after two seconds.
 */
using UnityEngine;

public class ToolScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.Instance.test2=false;

		GameObject.Find ("arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// A 1 s delay plus 0.65 s of movement means tooleffect1 runs about 1.65 s after Start.
		iTween.MoveTo(GameObject.Find ("text"), iTween.Hash("x", -0.13f, "y", 3.225738f, "delay", 1f, "time", 0.65f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "tooleffect1", "oncompletetarget", gameObject));
	
		// The 3 s wait lets the text finish arriving before the tools become interactive.
		Invoke ("effect", 3f);
	}
	void tooleffect1(){
		GameObject.Find ("text").AddComponent<PlayButtonTween>();
	}
	void effect(){
		GameObject.Find ("tool1").AddComponent<Drag>();
		GameObject.Find ("tool2").AddComponent<Drag>();
		GameObject.Find ("tool3").AddComponent<Drag>();
		GameObject.Find ("tool4").AddComponent<Drag>();
		GameObject.Find ("tool5").AddComponent<Drag>();
		GameObject.Find ("tool6").AddComponent<Drag>();


		// tool3 and tool6 get a pingPong scale tween with their own targets (1.35 and 0.45)
		// instead of ScaleBtnEffect.
		GameObject.Find ("tool1").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("tool2").AddComponent<ScaleBtnEffect>();

		GameObject.Find ("tool4").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("tool5").AddComponent<ScaleBtnEffect>();
		iTween.ScaleTo(GameObject.Find("tool6"), iTween.Hash("x", .45f,"y", .45f,"time", .5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("tool3"), iTween.Hash("x",1.35f,"y",1.35f,"time", .5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));

	}
	public void tooleffect(){
		GameObject.Find ("arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		task ();
		// This sets the flag that Start cleared, marking the step as done.
		GameManager.Instance.test2 = true;
		Invoke ("nextlevel", 2f);
	}
	void nextlevel(){
		// This is a fixed build index, not one relative to the current scene.
		Application.LoadLevel (1);
	}
	void task(){
		GameObject.Find ("taskparticals").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("welldone").GetComponent<AudioSource> ().Play();
	}
	void Update () {
	}

}
