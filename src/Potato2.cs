/*
 * When sackeffect is called from outside, plays the task particles and sound and places the next
 * object at a fixed local position.
 */
using UnityEngine;

public class Potato2 : MonoBehaviour {
	public GameObject[] sack;
	// Use this for initialization
	
	
	private void Start()
	{
		
	}

    public void sackeffect()
    {
        task();
        GameObject.Find("next").transform.localPosition = new Vector2(3.52f, -2.63f);
    }
	private void task()
    {
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("yee").GetComponent<AudioSource>().Play();
    }

    private void next()
    {
        Application.LoadLevel(Application.loadedLevel + 1);
    }

    private void Update()
	{
	}
	
}
