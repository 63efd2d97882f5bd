/*
 * Runs a two-tool sculpture step. Start clears six GameManager flags, hides six arrow sprites and
 * pulses the axe button. Pressing that button slides the axe in, and the axe then becomes
 * draggable. axeeffect2 sends the axe away, then plays the task feedback and enables the wood tool
 * button. The wood tool repeats that pattern and finishes by sliding the "next" object into view.
 * Each step is chained through iTween "oncomplete" callbacks, which name methods on this
 * gameObject as strings, so renaming those methods silently breaks the sequence.
 */
using UnityEngine;

public class SculptureScene3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.Instance.test1=false;
		GameManager.Instance.test2=false;
		GameManager.Instance.test3=false;
		GameManager.Instance.test4=false;
		GameManager.Instance.test5=false;
		GameManager.Instance.test6=false;
		// Colour (1,1,1,0) keeps the tint white but sets alpha to zero, so each arrow stays in the
		// scene yet cannot be seen.
		GameObject.Find ("arrow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("arrow3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("arrow4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("arrow5").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("arrow6").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// The pingPong loop swings the scale between its current value and 0.9 until iTween.Stop
		// is called on the object.
		iTween.ScaleTo(GameObject.Find("axebtn"), iTween.Hash("x", .9f,"y", .9f,"time", .5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));

	}
	void axeBTN (){
		// Disabling the button first keeps a second press from restarting the slide-in.
		GameObject.Find ("axebtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("axebtn"));
		// The pulse is stopped before this reset; otherwise the running tween would overwrite the
		// 0.8 scale.
		GameObject.Find ("axebtn").transform.localScale = new Vector3(.8f,.8f,1f);
		// When this 0.5 s move ends, iTween calls axeeffect on this gameObject.
		iTween.MoveTo(GameObject.Find ("axe"), iTween.Hash("x", -2.301773f, "y", -0.4196056f, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "axeeffect", "oncompletetarget", gameObject));
	}
     void axeeffect() {
		// A new Drag is added on every call, so this relies on running once per slide-in.
		GameObject.Find ("axe").AddComponent<Drag>();
		iTween.ScaleTo(GameObject.Find("axe"), iTween.Hash("x", .9f,"y", .9f,"time", .5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Public and not called inside this class; it ends the axe step.
	/// </summary>
	public void axeeffect2(){
		iTween.Stop (GameObject.Find ("axe"));
		GameObject.Find ("axesound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("axeparticals").GetComponent<ParticleSystem> ().Stop ();
		// A 0.8 s delay plus a 0.8 s move means axeeffect3 fires about 1.6 s after this call.
		iTween.MoveTo(GameObject.Find ("axe"), iTween.Hash("x", -8.13f, "y", -0.77f , "delay", 0.8f, "time", 0.8f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "axeeffect3", "oncompletetarget", gameObject));
	}
	void axeeffect3(){
		task ();
		GameObject.Find ("woodtoolbtn").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo(GameObject.Find("woodtoolbtn"), iTween.Hash("x", .85f,"y", .85f,"time", .5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Shared success feedback for both tool steps.
	/// </summary>
	void task(){
		GameObject.Find ("taskparticals").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("welldone").GetComponent<AudioSource> ().Play();
	}
	void woodtoolBTN(){
		GameObject.Find ("woodtoolbtn").GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("woodtoolbtn"));
		GameObject.Find ("woodtoolbtn").transform.localScale = new Vector3(.8f,.8f,1f);
		iTween.MoveTo(GameObject.Find ("woodtool"), iTween.Hash("x", 1.912567f, "y", -0.7047477f, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "woodtooleffect", "oncompletetarget", gameObject));
	}

	void woodtooleffect(){
		GameObject.Find ("woodtool").AddComponent<Drag> ();
		iTween.ScaleTo(GameObject.Find("woodtool"), iTween.Hash("x", .9f,"y", .9f,"time", .5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Public and not called inside this class; it ends the wood tool step.
	/// </summary>
	public void woodtooleffect2(){
		GameObject.Find ("woodtoolsound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("woody").GetComponent<ParticleSystem> ().Stop ();
		// A 0.3 s delay plus a 0.5 s move means woodtooleffect3 fires about 0.8 s later.
		iTween.MoveTo(GameObject.Find ("woodtool"), iTween.Hash("x", -8.13f, "y", -0.77f , "time", 0.5f,"delay", 0.3f, "easeType", iTween.EaseType.easeInBack, "oncomplete", "woodtooleffect3", "oncompletetarget", gameObject));
	}
	void woodtooleffect3(){
		task ();
		// No oncomplete is set, so the chain ends here.
		iTween.MoveTo(GameObject.Find ("next"), iTween.Hash("x", 2.32f, "y", 3.24f, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
	}
	void backBTN(){
		// The build index is relative, so this depends on the scene order in the build settings.
		Application.LoadLevel (Application.loadedLevel - 1);
	}
	void NextBTN(){
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	void Update () {
	}
}
