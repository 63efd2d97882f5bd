/*
 * Moves Robo in two stages and makes robot pieces draggable in pairs, with counter tracking calls
 * to roboteffect2. roboteffect runs as the oncomplete of each Robo move and reads counter to pick
 * which pair gets Drag. After two calls Robo moves on, and after four calls the door shrinks and
 * the replay and home controls are placed.
 */
using UnityEngine;

public class Robot7 : MonoBehaviour {

	// Use this for initialization
    private int counter = 0;
	void Start () 
    {
        // Reset so the first arrival makes robo1 and robo2 draggable.
        counter = 0;
        iTween.MoveTo(GameObject.Find("Robo"), iTween.Hash("x", 0.14f,

          "time", 4f,
          "delay", 0f,
          "easetype", iTween.EaseType.linear,
          "looptype", iTween.LoopType.none,
          "oncomplete", "roboteffect",
          "oncompletetarget", gameObject
         )); 
	}

    private void roboteffect()
    {
        // Drag is added only when counter is exactly 0 or 2 on arrival. For example, a third call
        // before the second move ends leaves counter at 3, and no pair is added.
        if (counter == 0)
        {
            GameObject.Find("robo1").AddComponent<Drag>();
            GameObject.Find("robo2").AddComponent<Drag>();
        }
        if (counter == 2)
        {
            GameObject.Find("robo3").AddComponent<Drag>();
            GameObject.Find("robo4").AddComponent<Drag>();
        }
        // The arrows are shown at every arrival.
        GameObject.Find("robo1arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("robo2arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }

    public void roboteffect2()
    {
        // Worked: calls 1 and 3 only play the sound, call 2 moves Robo to x 4.06, and call 4
        // closes the door.
        counter++;
        GameObject.Find("funnysound5").GetComponent<AudioSource>().Play();
        if (counter == 2)
        {
            iTween.MoveTo(GameObject.Find("Robo"), iTween.Hash("x", 4.06f,

                          "time", 4f,
                          "delay", 0f,
                          "easetype", iTween.EaseType.linear,
                          "looptype", iTween.LoopType.none,
                          "oncomplete", "roboteffect",
                          "oncompletetarget", gameObject
                         ));
        }

        if (counter == 4)
        {
            // Shrinks the door's x scale to 0 over 0.68 s after a 1 s delay.
            iTween.ScaleTo(GameObject.Find("door"), iTween.Hash("x", 0f,

                          "time", 0.68f,
                          "delay", 1f,
                          "easetype", iTween.EaseType.linear,
                          "looptype", iTween.LoopType.none,
                          "oncomplete", "roboteffect3",
                          "oncompletetarget", gameObject
                         ));
        }
    }

    private void roboteffect3()
    {
        task();
        // Places replay and home at fixed local positions once the task effects start.
        GameObject.Find("replay").transform.localPosition = new Vector2(3.15f, -2.46f);
        GameObject.Find("home").transform.localPosition = new Vector2(1.69f, -2.46f);
    }

    private void replay()
    {
        // Loads build index 1; home loads index 0.
        Application.LoadLevel(1);
    }

    private void home()
    {
        Application.LoadLevel(0);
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
