/*
 * Drives the truck in and then makes five wood pieces draggable. When woodeffect is called, it
 * moves the part object, plays a success effect, sets test3 and loads scene index 1 two seconds
 * later. test3 is cleared at start and set only on completion. Each stage is started by an iTween
 * callback or by Invoke using the method name.
 */
using UnityEngine;

public class storyScene2 : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		GameManager.Instance.test3 = false;

		// An alpha of zero hides the arrow sprite while keeping it active.
		GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		iTween.MoveTo (GameObject.Find ("truck"), iTween.Hash ("x", 1.05f,"time",5f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "effect", "oncompletetarget", gameObject));
		iTween.RotateTo (GameObject.Find ("tyre1"), iTween.Hash ("z", -1500f,"time",5.5f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("tyre2"), iTween.Hash ("z", -1500f,"time",5.5f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		
	}

	void effect()
	{
		// part sits at y -0.85 after the truck arrives, and woodeffect raises it to about 0.0176.
		GameObject.Find("part").transform.localPosition = new Vector3(-0.9030659f,-0.85f,1);
		
		iTween.Stop(GameObject.Find("tyre1"));
		iTween.Stop(GameObject.Find("tyre2"));
		Invoke("effect2",1f);

	}

	void effect2()
	{
		GameObject.Find ("wood1").AddComponent<Drag>();
		GameObject.Find ("wood2").AddComponent<Drag>();
		GameObject.Find ("wood3").AddComponent<Drag>();
		GameObject.Find ("wood4").AddComponent<Drag>();
		GameObject.Find ("wood5").AddComponent<Drag>();


		GameObject.Find ("wood1").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("wood2").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("wood3").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("wood4").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("wood5").AddComponent<ScaleBtnEffect>();
	}

	public void woodeffect()
	{
		GameObject.Find("part").transform.localPosition = new Vector3(-0.9030659f,0.01756275f,1);
		task();
	}

	void task()
	{

		GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		GameObject.Find("taskparticals").GetComponent<ParticleSystem>().Play();
		GameObject.Find("welldone").GetComponent<AudioSource>().Play();
		GameManager.Instance.test3 = true;
		// The two-second delay keeps the particles and sound running before the scene changes.
		Invoke("effect3",2f);
	}

	void effect3()
	{
		Application.LoadLevel(1);
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
