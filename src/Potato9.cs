/*
 * Runs a short counting mini-game: leverbtn starts the mixer and sets gamerunning, after which
 * each leftmethod call counts down 15 remaining items and each lifemethod call takes one of 3
 * lives. Reaching zero on either ends the round, showing the next control on a win or a replay
 * button on a loss.
 */
using UnityEngine;

public class Potato9 : MonoBehaviour {

	/// <summary>
	/// Static, so it is shared and readable from other classes and survives a scene reload; Start
	/// resets it for that reason.
	/// </summary>
	public static bool gamerunning=false;
	int leftcounter=0;
	int lifecounter=0;
	public GameObject chipsPacket;
	public GameObject gear1;
	public GameObject gear2;
	
	// Use this for initialization
	void Start () {
		leftcounter=15;
		lifecounter=3;		
		gamerunning=false;
	}
	
	private void leverbtn()
	{
		GameObject.Find("mixersound").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("leverbtn"),iTween.Hash("z",51f,"time",0.3f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.easeInQuad));
		GameObject.Find("leverbtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled=false;
		chipsPacket.SetActive(true);
		gamerunning=true;
		GameObject.Find("part1").GetComponent<AutoMoveAndRotate>().enabled=true;
		// Swaps the idle gear object for the running one.
		gear1.SetActive(false);
		gear2.SetActive(true);
	}

	public void leftmethod()
	{


		if(gamerunning==true)
		{
			leftcounter--;
			GameObject.Find("left").GetComponent<tk2dTextMesh>().text=leftcounter+"";
			
		}

		// Example: after 15 calls while running, the count goes 15 to 0, the round stops and
		// p2collider is disabled so no further hits register.
		if(leftcounter==0)
		{
			gamerunning=false;
			GameObject.Find("p2collider").GetComponent<BoxCollider2D>().enabled=false;
			task();
			GameObject.Find("next").transform.localPosition=new Vector2(3.52f,-2.63f);
		}

    }
	public void lifemethod()
	{

		if(gamerunning==true)
		{
			lifecounter--;
			Handheld.Vibrate();
			GameObject.Find("funnysound3").GetComponent<AudioSource>().Play();
			GameObject.Find("life").GetComponent<tk2dTextMesh>().text=lifecounter+"";
			
		}
		// Losing first clears gamerunning, so leftmethod stops counting down as well.
		if(lifecounter==0)
		{
			gamerunning=false;
			GameObject.Find("p2collider").GetComponent<BoxCollider2D>().enabled=false;
			GameObject.Find("replaybtn").GetComponent<MeshRenderer>().enabled=true;
			GameObject.Find("replaybtn").GetComponent<tk2dButton>().enabled=true;
		}
    }

	private void replaybtn()
	{
		// Reloads the current scene, which reruns Start and restores 15 and 3.
		Application.LoadLevel(Application.loadedLevel);
	}

	private void task()
	{
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("yee").GetComponent<AudioSource>().Play();
	}
	private void next()
	{
		Application.LoadLevel(Application.loadedLevel+1);
	}

	// Update is called once per frame
	void Update () {

	}
}
