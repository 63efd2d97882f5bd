/*
 * Walks the girl sprite across the scene, then makes three items draggable. When itemeffect is
 * called, it plays a reward effect, walks her off and loads scene index 9. Each step is chained
 * through iTween oncomplete callbacks aimed at this object, which iTween calls by name, so
 * animationgirl2 and animationgirl3 must keep their exact names.
 */
using UnityEngine;

public class MarketScene : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		iTween.MoveTo (GameObject.Find ("girl"), iTween.Hash ("x", -1.78f,"time",7.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "animationgirl2", "oncompletetarget", gameObject));
		GameObject.Find("girl").GetComponent<tk2dSpriteAnimator>().Play();
		GameManager.Instance.test2 = false;
		

	}

	void animationgirl2()
	{
		GameObject.Find("girl").GetComponent<tk2dSpriteAnimator>().Stop();
		// The items become interactive only after the 7.5 second walk ends, so they cannot be
		// dragged while she is still moving.
		GameObject.Find("packet2").AddComponent<Drag> ();
		GameObject.Find("ketchup4").AddComponent<Drag> ();
		GameObject.Find("oil1").AddComponent<Drag> ();
		GameObject.Find("packet2").AddComponent<ScaleBtnEffect> ();
		GameObject.Find("ketchup4").AddComponent<ScaleBtnEffect> ();
		GameObject.Find("oil1").AddComponent<ScaleBtnEffect> ();
		GameObject.Find("arrow").AddComponent<LeftArrowEffect> ();
	}

	public void itemeffect()
	{
		GameObject.Find("toolparticles 1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("goodjob").GetComponent<AudioSource>().Play();
		iTween.MoveTo (GameObject.Find ("girl"), iTween.Hash ("x", 10.87f,"time",7.5f,"delay",0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "animationgirl3", "oncompletetarget", gameObject));
		GameObject.Find("girl").GetComponent<tk2dSpriteAnimator>().Play();
		
	}

	void animationgirl3()
	{
		GameObject.Find("girl").GetComponent<tk2dSpriteAnimator>().Stop();
		Application.LoadLevel(9);
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
