/*
 * Runs a scripted sequence: a CPU button, a draggable wire, a keyboard button, a 20-second
 * progress bar and blinking eyes, and finally places the next control. Each button is enabled only
 * when its step is due and is disabled as soon as it is pressed. Steps are chained by iTween
 * oncomplete callbacks, Invoke and a self-restarting coroutine. wireEffect is public and continues
 * the chain from the wire's arrival onward.
 */
using UnityEngine;
using System.Collections;

public class Robot6 : MonoBehaviour {

	// Use this for initialization
    
	void Start () 
    {
        // First step: show the CPU arrow at full alpha and enable its button.
        GameObject.Find("cpuarrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("cpubtn").GetComponent<tk2dButton>().enabled = true;
	}

    public void wireEffect()
    {
        // Moves the wire to local (3.617924, 1.35585) after 0.4 s, over 0.75 s. On arrival
        // wireEffect2 shows blue and plays the task effects, and 1 s later wireEffect3 enables the
        // keyboard step.
        iTween.MoveTo(GameObject.Find("wire"), iTween.Hash("x", 3.617924f,
        "y", 1.35585f,

                  "delay", 0.4f,
          "time", 0.75f,
          "islocal", true,
          "easetype", iTween.EaseType.easeInBack,
          "looptype", iTween.LoopType.none,
          "oncomplete", "wireEffect2",
          "oncompletetarget", gameObject
         )); 
    }

    private void cpubtn()
    {
        GameObject.Find("cpubtn").GetComponent<tk2dButton>().enabled = false;
        // Hides the arrow and the blackscreen renderer, then waits 1.5 s before wirework.
        GameObject.Find("cpuarrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("blackscreen").GetComponent<MeshRenderer>().enabled = false;
        Invoke("wirework", 1.5f);

    }

    private void wirework()
    {
        // Adds Drag to the wire and starts an endless ping-pong scale pulse toward 1.1.
        GameObject.Find("wire").AddComponent<Drag>();
        iTween.ScaleTo(GameObject.Find("wire"), iTween.Hash("x", 1.1f,
            "y", 1.1f,
          "time", 0.5f,
          "easetype", iTween.EaseType.easeOutElastic,
          "looptype", iTween.LoopType.pingPong
         ));
    }

    private void wireEffect2()
    {
        GameObject.Find("blue").GetComponent<MeshRenderer>().enabled = true;
        task();
        Invoke("wireEffect3", 1f);
    }

    private void wireEffect3()
    {
        GameObject.Find("keyboardarrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("keyboardbtn").GetComponent<tk2dButton>().enabled = true;
    }

    private void keyboardbtn()
    {
        GameObject.Find("keyboardarrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("keyboardbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("software").GetComponent<MeshRenderer>().enabled = true;
        // Grows greenbar's x scale to 1 over 20 s after a 0.8 s delay; greenbareffect runs when it
        // completes.
        iTween.ScaleTo(GameObject.Find("greenbar"), iTween.Hash("x", 1f,
          "time", 20f,
          "delay", 0.8f,
          "easetype", iTween.EaseType.linear,
          "looptype", iTween.LoopType.none,
          "oncomplete", "greenbareffect",
          "oncompletetarget", gameObject
         )); 
    }

    private void greenbareffect()
    {
        GameObject.Find("greenbar").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("eye1").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("eye2").GetComponent<MeshRenderer>().enabled = true;
        // Slides the wire to local x 8.21; greenbareffect2 places next when it arrives.
        iTween.MoveTo(GameObject.Find("wire"), iTween.Hash("x", 8.21f, 
          "delay", 1f,
          "time", 0.8f,
          "islocal", true,
          "easetype", iTween.EaseType.easeInBack,
          "looptype", iTween.LoopType.none,
          "oncomplete", "greenbareffect2",
          "oncompletetarget", gameObject
         )); 
        // blink starts at the same moment and keeps running alongside the wire move.
        StartCoroutine("blink");
    }

    private void greenbareffect2()
    {
        task();
        GameObject.Find("next").transform.localPosition = new Vector2(3.68f, -2.39f);
    }

    void next()
    {
        Application.LoadLevel(Application.loadedLevel + 1);
    }

    IEnumerator blink()
    {
        // Each cycle lasts 1.7 s: after 1.5 s the eyes get scale 1, then 0.2 s later scale 0.
        // After the first pass they are visible for only 0.2 s per cycle.
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("eye1").transform.localScale = new Vector2(1f, 1f);
        GameObject.Find("eye2").transform.localScale = new Vector2(1f, 1f);
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("eye1").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("eye2").transform.localScale = new Vector2(0f, 0f);
        // A fresh copy is started by name at the end of each pass, so the loop has no end of its
        // own.
        StartCoroutine("blink");
    }

    private void task()
    {
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("yee").GetComponent<AudioSource>().Play();
    }

	// Update is called once per frame
	void Update () 
    {
	
	}
}
