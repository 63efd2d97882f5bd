/*
 * Drives a room-selection screen using four static flags. Start shows "selection", and 3s later
 * check hides it and shows each room button whose flag is false, or disables and hides it if the
 * flag is true. Each room button method disables its own button and loads that room's scene. When
 * all four flags are true, Start also plays a particle and sound effect and loads scene 9 after
 * 3s.
 */
using UnityEngine;

public class Selectroom : MonoBehaviour 
{	 
	
	
	/// <summary>
	/// Static fields are not tied to this scene's objects, so their values carry over between scene
	/// loads; the three without an initialiser also start false.
	/// </summary>
	public static bool bedroom = false;
	public static bool tvroom;
	public static bool stair;
	public static bool toyroom;
	// Use this for initialization
	void Start () 
	{
		GameObject.Find ("selection").transform.localScale = new Vector2 (1, 1);
		// check is scheduled even on the all-rooms path; with every flag true it disables and
		// hides all four buttons, at the same 3s mark as nextlevel.
		Invoke ("check", 3f);
		if (toyroom && tvroom && stair && bedroom)
		{
			task();
			GameObject.Find ("selection").transform.localScale = new Vector2 (0, 0);
			Invoke ("nextlevel", 3f);
		}
	}
	
	void check ()
	{
		// "selection" is hidden by scaling it to zero, not by deactivating it.
		GameObject.Find ("selection").transform.localScale = new Vector2 (0, 0);
		if(bedroom==false)
		{
			GameObject.Find("bedroom").GetComponent<tk2dButton>().enabled = true;

		}
		else
		{
			GameObject.Find("bedroom").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("bedroom").transform.localScale = new Vector2(0,0);

		}
		if(tvroom==false)
		{
			GameObject.Find("tvroom").GetComponent<tk2dButton>().enabled = true;
		}
		else
		{
			GameObject.Find("tvroom").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("tvroom").transform.localScale = new Vector2(0,0);

		}
		if(stair==false)
		{
			GameObject.Find("stair").GetComponent<tk2dButton>().enabled = true;
		}
		else
		{
			GameObject.Find("stair").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("stair").transform.localScale = new Vector2(0,0);

		}
		if(toyroom==false)
		{
			GameObject.Find("toyroom").GetComponent<tk2dButton>().enabled = true;
		}
		else
		{
			GameObject.Find("toyroom").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("toyroom").transform.localScale = new Vector2(0,0);

		}
	}
	
	void nextlevel()
	{
		Application.LoadLevel (9);
	}

	public void bedroombtn()
	{
		// The button is disabled before the load so that it stops responding while the load is
		// pending.
		GameObject.Find ("bedroom").GetComponent<tk2dButton> ().enabled = false;

			Application.LoadLevel (5);
	}
	
	public void tvroombtn()
	{
		GameObject.Find ("tvroom").GetComponent<tk2dButton> ().enabled = false;

			Application.LoadLevel (8);

	}
	public void toyroombtn()
	{
		GameObject.Find ("toyroom").GetComponent<tk2dButton> ().enabled = false;

			Application.LoadLevel (6);
	}

	public void stairbtn()
	{
		GameObject.Find ("stair").GetComponent<tk2dButton> ().enabled = false;

			Application.LoadLevel (7);
	}

	void task ()
	{
		
		// Plays both effects at once; the 3s delay before nextlevel, set up in Start, gives them
		// time to show.
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("yee").GetComponent<AudioSource> ().Play ();
	}
	
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
