/*
 * Runs a timed scene. At start the player's tires are stopped and the collect50coins prompt shows
 * for 3.5 seconds. Then the tires spin while mainbg slides linearly to x 10.07 over 50 seconds,
 * and when that tween completes, storyeffect stops the tires again. Public handlers reload or
 * advance the scene after a delay, or snap the player between two lanes.
 */
using UnityEngine;

public class CarGame : MonoBehaviour
{
	public GameObject win;
	public GameObject lose;
	public GameObject collect50coins;
	void Start ()
	    {
			storyeffect();
			collect50coins.SetActive(true);
            // Invoke and iTween's oncomplete both find their method by string name, so renaming
            // bgstart or storyeffect breaks them silently.
            Invoke("bgstart",3.5f);
		}
	private void bgstart()
	{
		collect50coins.SetActive(false);
		GameObject.Find("playertire1").GetComponent<AutoMoveAndRotate>().enabled = true;
		GameObject.Find("playertire2").GetComponent<AutoMoveAndRotate>().enabled = true;
		iTween.MoveTo(GameObject.Find("mainbg"),iTween.Hash("x",10.07f,"delay",0f,"time",50f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none,"oncomplete","storyeffect","oncompletetarget",gameObject));
	}
	private void storyeffect()
    {
		GameObject.Find("playertire1").GetComponent<AutoMoveAndRotate>().enabled = false;
		GameObject.Find("playertire2").GetComponent<AutoMoveAndRotate>().enabled = false;
	}
	public void again()
	{
		Invoke("again2",1.5f);
	}
	private void again2()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
	public void nextlevel()
	{
		Invoke("nextlevel2",3f);
	}
	private void nextlevel2()
	{
		Application.LoadLevel(Application.loadedLevel+1);
	}
	public void up()
	{
		GameObject.Find("player").transform.localPosition = new Vector2(2.26f,-0.27f);
	}
	public void down()
	{
		GameObject.Find("player").transform.localPosition = new Vector2(2.26f,-2.1f);
	}
	public void btnsOff()
	{
		GameObject.Find("up").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;
	}
	void Update ()
	    {
		}
}
