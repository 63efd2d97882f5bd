/*
 * Runs a timed sequence: a plate slides in, a wheel button is pressed twice, lights rotate, paint
 * effects play and the robot2 sprite fades in. Control passes through iTween oncomplete callbacks
 * and Invoke. Start leads to plateEffect, which enables the button. The first press chains
 * light1/light11, wheeleffect, wheeleffect2 and wheeleffect3, and the second press runs
 * wheeleffect4 and then wheeleffect5. btncounter picks which branch a press runs, and checkcolor
 * links wheeleffect3 and wheeleffect4 to the per-frame fade in Update. Every object is looked up
 * by name with GameObject.Find, so each named object must exist in the scene.
 */
using UnityEngine;

public class Robot5 : MonoBehaviour {

	// Use this for initialization
    private bool checkcolor = false;
    /// <summary>
    /// btncounter counts wheel presses, where 1 selects the opening sequence and 2 the closing one.
    /// checkcolor, declared above, tells Update to raise robot2's alpha; wheeleffect3 sets it, and
    /// wheeleffect4 or a finished fade clears it.
    /// </summary>
    private int btncounter = 0;

	void Start () 
    {
        // Both fields are reset here so no fade is running and the next press counts as the first.
        checkcolor = false;
        btncounter = 0;
        // Slides the plate to x 6.75 over 8 s; the wheel button stays unusable until plateEffect
        // runs when this move ends.
        iTween.MoveTo(GameObject.Find("plate"), iTween.Hash("x", 6.75f,
         
          "time", 8f,
          "delay", 0f,
          "easetype", iTween.EaseType.linear,
          "looptype", iTween.LoopType.none,
          "oncomplete", "plateEffect",
          "oncompletetarget", gameObject
         )); 

	}

    private void plateEffect()
    {
        // Makes the wheel button and its arrow usable; the Invoke in wheeleffect2 calls this
        // again, which readies the button for the second press.
        GameObject.Find("wheelbtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("wheelbtnarrow").GetComponent<MeshRenderer>().enabled = true;
    }

    private void wheelbtn() 
    {
        btncounter++;
        // The button is disabled at once so that a press can't be counted again while its
        // animations run.
        GameObject.Find("wheelbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("wheelbtnarrow").GetComponent<MeshRenderer>().enabled = false;
        if (btncounter == 1)
        {
            // First press: turn the wheel to -90 degrees, then swing light1 and light11. Only the
            // light11 tween carries a callback, so the chain continues once, after 1.8 s (0.3 s
            // delay plus 1.5 s).
            iTween.RotateTo(GameObject.Find("wheelbtn"), iTween.Hash("z", -90f,
          "time", 0.4f,
          "delay", 0f,
          "islocal", true,
          "easetype", iTween.EaseType.linear,
          "looptype", iTween.LoopType.none
         )); 
            iTween.RotateTo(GameObject.Find("light1"), iTween.Hash("z", -167.087f,
            "time", 1.5f,
            "delay", 0.3f,
            "islocal", true,
            "easetype", iTween.EaseType.linear,
            "looptype", iTween.LoopType.none
            ));
            iTween.RotateTo(GameObject.Find("light11"), iTween.Hash("z", -14.792f,
          "time", 1.5f,
          "delay", 0.3f,
          "islocal", true,
          "easetype", iTween.EaseType.linear,
          "looptype", iTween.LoopType.none,
          "oncomplete", "wheeleffect",
          "oncompletetarget", gameObject
          ));
        }
        if (btncounter == 2)
        {
            // Second press: return the wheel to 0 degrees and run the closing sequence.
            iTween.RotateTo(GameObject.Find("wheelbtn"), iTween.Hash("z", 0f,
          "time", 0.4f,
          "delay", 0f,
          "islocal", true,
          "easetype", iTween.EaseType.linear,
          "looptype", iTween.LoopType.none
         )); 
            wheeleffect4();
        }
    }

    private void wheeleffect()
    {
        
            // Second pair of lights; the callback on light22 hands over to wheeleffect2 after the
            // same 1.8 s.
            iTween.RotateTo(GameObject.Find("light2"), iTween.Hash("z", 165.067f,
             "time", 1.5f,
             "delay", 0.3f,
             "islocal", true,
             "easetype", iTween.EaseType.linear,
             "looptype", iTween.LoopType.none
             )); 
        iTween.RotateTo(GameObject.Find("light22"), iTween.Hash("z", 12.100f,
             "time", 1.5f,
             "delay", 0.3f,
             "islocal", true,
             "easetype", iTween.EaseType.linear,
             "looptype", iTween.LoopType.none,
             "oncomplete", "wheeleffect2",
             "oncompletetarget", gameObject
             ));
    }
    private void wheeleffect2()
    {

        iTween.RotateTo(GameObject.Find("light3"), iTween.Hash("z", 138.468f,
             "time", 1.5f,
             "delay", 0.3f,
             "islocal", true,
             "easetype", iTween.EaseType.linear,
             "looptype", iTween.LoopType.none
             ));
        iTween.RotateTo(GameObject.Find("light33"), iTween.Hash("z", -22.951f,
             "time", 1.5f,
             "delay", 0.3f,
             "islocal", true,
             "easetype", iTween.EaseType.linear,
             "looptype", iTween.LoopType.none,
             "oncomplete", "wheeleffect3",
             "oncompletetarget", gameObject
             ));
        // Re-enables the wheel button 8.5 s from here. wheeleffect3 fires about 1.8 s in, so the
        // paint plays for several seconds before the second press is possible.
        Invoke("plateEffect", 8.5f);
    }

    private void wheeleffect3()
    {
        // Starts the paint particles and sound and begins the robot2 fade that Update carries out.
        GameObject.Find("paint1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("paint2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("paintsound").GetComponent<AudioSource>().Play();
        checkcolor = true;
    }

    private void wheeleffect4()
    {
        // The flag is cleared first, so the fade stops even if it hasn't reached full alpha.
        checkcolor = false;
        GameObject.Find("paint1").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("paint2").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("paintsound").GetComponent<AudioSource>().Stop();
        // The lights return in reverse order: light3/light33 after 0.3 s, light2/light22 after 1 s
        // and light1/light11 after 2 s, each taking 1 s. wheeleffect5 therefore fires at 3 s.
        iTween.RotateTo(GameObject.Find("light3"), iTween.Hash("z", 39.200f,
             "time", 1f,
             "delay", 0.3f,
             "islocal", true,
             "easetype", iTween.EaseType.linear,
             "looptype", iTween.LoopType.none
             ));
        iTween.RotateTo(GameObject.Find("light33"), iTween.Hash("z", 39.2f,
             "time", 1f,
             "delay", 0.3f,
             "islocal", true,
             "easetype", iTween.EaseType.linear,
             "looptype", iTween.LoopType.none
             ));
        iTween.RotateTo(GameObject.Find("light2"), iTween.Hash("z", 129.8f,
            "time", 1f,
            "delay", 1f,
            "islocal", true,
            "easetype", iTween.EaseType.linear,
            "looptype", iTween.LoopType.none
            ));
        iTween.RotateTo(GameObject.Find("light22"), iTween.Hash("z", 49.9f,
            "time", 1f,
            "delay", 1f,
            "islocal", true,
            "easetype", iTween.EaseType.linear,
            "looptype", iTween.LoopType.none
            ));
        iTween.RotateTo(GameObject.Find("light1"), iTween.Hash("z", -130.3f,
            "time", 1f,
            "delay", 2f,
            "islocal", true,
            "easetype", iTween.EaseType.linear,
            "looptype", iTween.LoopType.none
            ));
        iTween.RotateTo(GameObject.Find("light11"), iTween.Hash("z", -51f,
            "time", 1f,
            "delay", 2f,
            "islocal", true,
            "easetype", iTween.EaseType.linear,
            "looptype", iTween.LoopType.none,
            "oncomplete", "wheeleffect5",
            "oncompletetarget", gameObject
            ));
        // The plate moves on to x 15.02 from 3.5 s, after the lights have settled.
        iTween.MoveTo(GameObject.Find("plate"), iTween.Hash("x", 15.02f,

          "time", 8f,
          "delay", 3.5f,
          "easetype", iTween.EaseType.linear,
          "looptype", iTween.LoopType.none
         )); 
    }

    private void wheeleffect5()
    {
        task();
        // Places the next object at local position (3.68, -2.39) once the task effects have
        // started.
        GameObject.Find("next").transform.localPosition = new Vector2(3.68f, -2.39f);
    }
    void next()
    {
        // Loads the scene whose build index follows the current one.
        Application.LoadLevel(Application.loadedLevel + 1);
    }
    private void task()
    {
        // Plays the completion particles and sound.
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("yee").GetComponent<AudioSource>().Play();
    }

	// Update is called once per frame
	void Update ()
    {
        if(checkcolor)
        {
            // Each frame adds 0.002 to alpha and forces RGB to white. Starting from alpha 0,
            // reaching 0.96 takes 480 frames, about 8 s at 60 frames per second.
            GameObject.Find("robot2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f, GameObject.Find("robot2").GetComponent<tk2dSprite>().color.a + 0.002f);
            if (GameObject.Find("robot2").GetComponent<tk2dSprite>().color.a >= 0.96f)
            {
                // Snaps to fully opaque and stops the fade.
                GameObject.Find("robot2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
                checkcolor = false;
            }
        }
	}
}
