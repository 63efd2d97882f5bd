using UnityEngine;

/// <summary>
/// Packing level: packets dropped on the box (PotatoCollision, level 12) fall into it one by one.
/// Four fill box1, which leaves for box2; four more fill box2, which leaves and ends the level.
/// </summary>
public class Potato10 : MonoBehaviour {

	/// <summary>
	/// The packets shown in the boxes, in drop order: 0 to 3 in box1, 4 to 7 in box2.
	/// </summary>
	public GameObject[] packets2;

	/// <summary>
	/// Called on the fourth drop. The dropped packet is destroyed 2.5 s later, so the full box
	/// waits that long before it slides off; box2 then slides in.
	/// </summary>
	public void machineEffect2(){

		iTween.MoveTo(GameObject.Find("box1"),iTween.Hash("x",-8.21f,"delay",2.5f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.easeInBack,"looptype",iTween.LoopType.none,"oncomplete","machineEffect3","oncompletetarget",gameObject));

	}

	void machineEffect3(){

		iTween.MoveTo(GameObject.Find("box2"),iTween.Hash("x",4.242593f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.none));

	}

	/// <summary>
	/// Called on the eighth drop: box2 leaves the same way, and only then do the reward and the
	/// next button show.
	/// </summary>
	public void machineEffect4(){

		iTween.MoveTo(GameObject.Find("box2"),iTween.Hash("x",-8.21f,"delay",2.5f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.easeInBack,"looptype",iTween.LoopType.none,"oncomplete","machineEffect5","oncompletetarget",gameObject));

	}

	void machineEffect5(){

		task();
		GameObject.Find ("next").transform.localPosition = new Vector2(3.52f,-2.63f);

	}

	void task(){

		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("yee").GetComponent<AudioSource>().Play();

	}

	void next(){

		Application.LoadLevel(Application.loadedLevel+1);
	}

	// Update is called once per frame
	void Update () {

	}

}
