using UnityEngine;

/// <summary>
/// Hopper level: six sacks are fed into the machine one at a time (PotatoCollision on part3,
/// PotatoCollision2 on sacklayer), then the machine runs and the next button shows.
/// </summary>
public class Potato3 : MonoBehaviour {

	/// <summary>
	/// The sack shown on the machine while one is being fed in.
	/// </summary>
	public GameObject machinesack;
	/// <summary>
	/// sacks[i] shows once sack i is in the hopper. sacks2 are the sacks to drag; only the one to
	/// feed next has its collider on, and PotatoCollision2 hands on to the next one.
	/// </summary>
	public GameObject[] sacks;
	public GameObject[] sacks2;

	// Use this for initialization
	void Start () {

		// The first sack is marked like the ones PotatoCollision2 hands on: collider on and pulsing.
		sacks2[0].GetComponent<BoxCollider2D>().enabled = true;
		sacks2[0].AddComponent<ScaleBtnEffect>();

	}

	public void machineeffect(){

		GameObject.Find ("mixersound").GetComponent<AudioSource>().Play();

		iTween.ShakeScale(GameObject.Find("machine"),iTween.Hash("x",0.03f,"y",0.03f,"time",0.4f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));

		// The machine runs for 4 s before machineeffect2 stops it.
		Invoke("machineeffect2",4f);

	}

	void machineeffect2(){

		GameObject.Find ("mixersound").GetComponent<AudioSource>().Stop();

		// Stop clears the looping shake. Scale is then reset because stopping leaves it mid-loop.
		iTween.Stop(GameObject.Find("machine"));
		GameObject.Find("machine").transform.localScale = new Vector2(1f,1f);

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
