/*
 * Runs a counting round. leverbtn starts the machine, the wheels and three particle streams and
 * sets gamerunning. BlackPotatoes counts 15 down toward a win, and BlackPotatoes2 counts three
 * lives down toward a replay prompt. Both count only while gamerunning is true, and either end
 * state clears it again.
 */
using UnityEngine;

public class Potato5 : MonoBehaviour {

	private int blackpotatocounter;
	/// <summary>
	/// Static, so it survives a scene reload. Start resets it and gamerunning each time the level
	/// loads.
	/// </summary>
	public static int lifecounter=0;
	
	public GameObject potatoesparticals;
	public GameObject peelparticals;
	public GameObject sliceparticals;
	public GameObject wheel1;
	public GameObject wheel2;
	
	public GameObject gear1;
	public GameObject gear2;
	
	public GameObject aloo;
	
	public static bool gamerunning;
	
	// Use this for initialization
	void Start () {
		
		ShowAds.Instance.ShowUnityAd();
		
		// Fifteen counted calls to BlackPotatoes end the round in a win; lifecounter's 3 allows
		// three counted calls to BlackPotatoes2.
		blackpotatocounter = 15;
		lifecounter = 3;
		
		gamerunning = false;
		
	}
	void leverbtn(){
		
		GameObject.Find("leverbtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("mixersound").GetComponent<AudioSource>().Play();
		
		iTween.RotateTo(GameObject.Find("leverbtn"),iTween.Hash("z",51f,"time", 0.3f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));
		
		iTween.RotateTo(GameObject.Find("needle1"),iTween.Hash("z",7f,"time", 0.4f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("needle2"),iTween.Hash("z",41f,"time", 0.3f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));		
		iTween.RotateTo(GameObject.Find("needle3"),iTween.Hash("z",-4f,"time", 0.4f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("needle4"),iTween.Hash("z",-9f,"time", 0.5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));
		
		GameObject.Find("machinearrow").GetComponent<MeshRenderer>().enabled = false;
		
		// From here on, calls to the two public counting methods take effect.
		gamerunning = true;
		
		wheel1.GetComponent<AutoMoveAndRotate>().enabled = true;
		wheel2.GetComponent<AutoMoveAndRotate>().enabled = true;
		
		gear1.SetActive(false);
		gear2.SetActive(true);
		
		potatoesparticals.SetActive(true);
		
		// The aloo and the peel stream appear 1.5 s after the lever is pulled, and the slices 3 s
		// after that.
		Invoke("levereffect",1.5f);
		
	}
	void levereffect(){
		
		aloo.SetActive(true);
		peelparticals.SetActive(true);
		
		Invoke("levereffect2",3f);
		
	}
	void levereffect2(){
		
		sliceparticals.SetActive(true);
		
	}
	public void BlackPotatoes(){
		
		if(gamerunning){
			blackpotatocounter --;
			
			GameObject.Find("left").GetComponent<tk2dTextMesh>().text = blackpotatocounter.ToString();
		}
		
		// This test sits outside the running check, so the end steps run whenever the count is at
		// 0. Example: the fifteenth counted call takes the count from 1 to 0, stops all three
		// particle streams and places next.
		if(blackpotatocounter == 0){
			
			gamerunning = false;
			potatoesparticals.SetActive(false);
			peelparticals.SetActive(false);
			sliceparticals.SetActive(false);
			
			task();
			GameObject.Find ("next").transform.localPosition = new Vector2(3.52f,-2.63f);
		}
	}
	public void BlackPotatoes2(){
		
		if(gamerunning){
			
			lifecounter --;
			
			Handheld.Vibrate();
			GameObject.Find ("funnysound3").GetComponent<AudioSource>().Play();
			
			GameObject.Find("life").GetComponent<tk2dTextMesh>().text = lifecounter.ToString();
		}
		
		// When the third counted call takes lives to 0, play stops, the replay button is shown and
		// enabled, and the streams stop.
		if(lifecounter == 0){
			
			gamerunning = false;
			GameObject.Find("replaybtn").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("replaybtn").GetComponent<tk2dButton>().enabled = true;
			
			potatoesparticals.SetActive(false);
			peelparticals.SetActive(false);
			sliceparticals.SetActive(false);
		}
	}
	void replaybtn(){
		
		// Reloads the current scene, where Start sets both counters back.
		Application.LoadLevel(Application.loadedLevel);
		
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
