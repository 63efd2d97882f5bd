/*
 * Runs a one-scene repair sequence in which each finished step unlocks the next: axe and two bars,
 * then broom, cement powder, water, two tools, glue gun, bird, slipper, and finally a next button.
 * Control moves by method name, mostly through iTween "oncomplete" callbacks sent to this object
 * and through Invoke delays, so the chain only advances when each tween or timer finishes. Every
 * step looks up its scene objects with GameObject.Find, so those objects must be active and named
 * exactly as written. The axe and glue-gun counters and the GameManager broom flags decide when a
 * repeated action counts as done, and task plays the shared success effect at each milestone.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Tvroom : MonoBehaviour {
    int btncounter;
    /// <summary>
    /// Counts bar presses: bareffect sends the axe off only when this reaches exactly 2.
    /// </summary>
    int axecounter;
    /// <summary>
    /// Selects which crack the glue gun goes to: 1 for the first, 2 for the second, set in
    /// gluegunwork.
    /// </summary>
    int glueguncounter;
    // Use this for initialization
    void Start () {
        btncounter = 0;
        axecounter = 0;
        // The four broom flags are cleared on entry so broomeffect2 cannot finish until all four
        // are set again during this visit.
        GameManager.Instance.broomcheck1 = false;
        GameManager.Instance.broomcheck2 = false;
        GameManager.Instance.broomcheck3 = false;
        GameManager.Instance.broomcheck4 = false;

        //axebtn
        GameObject.Find("axebtn").GetComponent<tk2dButton>().enabled = true;
        // A pingPong ScaleTo pulses the object between its current scale and 1.1 without end,
        // until iTween.Stop is called on it; the same pattern marks every clickable or draggable
        // item in this class.
        iTween.ScaleTo(GameObject.Find("axebtn"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// No code in this class calls this; it starts the axe step by sliding the axe in and chaining
    /// to axeeffect when the move ends.
    /// </summary>
    void axebtn()
    {
        // Disabling the button first keeps a second click from starting the slide again.
        GameObject.Find("axebtn").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(GameObject.Find("axebtn"));
        // iTween.Stop leaves the object wherever the pulse was, so its scale is set back to
        // exactly 1; the Vector2 becomes a Vector3 with z 0.
        GameObject.Find("axebtn").transform.localScale = new Vector2(1f, 1f);

        iTween.MoveTo(GameObject.Find("axe"), iTween.Hash("x", 0.02f, "delay", 0.4f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "axeeffect", "oncompletetarget", this.gameObject));

    }
    /// <summary>
    /// Adds a Drag component so the axe can be moved by hand, and pulses it. bareffect runs this
    /// again after the first bar.
    /// </summary>
    void axeeffect()
    {
        GameObject.Find("axe").AddComponent<Drag>();
        iTween.ScaleTo(GameObject.Find("axe"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
    }

    //bar
    public void bar1work()
    {
        GameObject.Find("axearrow1").transform.localScale = new Vector2(0, 0);

        iTween.MoveTo(GameObject.Find("axe"), iTween.Hash("x", 3.726922f, "y", 1.562146f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "bar1work2", "oncompletetarget", this.gameObject));
    }
    void bar1work2()
    {
        GameObject.Find("axesound").GetComponent<AudioSource>().Play();
        // A 0.1 s pingPong rotation to z 77 swings the axe back and forth fast; it keeps looping
        // until bar1work3 stops it.
        iTween.RotateTo(GameObject.Find("axe"), iTween.Hash("z",77f,"delay", 0f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        // The chop lasts 3.5 s, after which bar1work3 ends the sound and the swing.
        Invoke("bar1work3", 3.5f);
    }
    void bar1work3()
    {
        iTween.Stop(GameObject.Find("axe"));
        GameObject.Find("axesound").GetComponent<AudioSource>().Stop();
        // Stopping the tween leaves the axe at some angle of the swing, so rotation is reset to
        // zero before the bar moves.
        GameObject.Find("axe").transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

        iTween.MoveTo(GameObject.Find("bar1"), iTween.Hash("x", 2.63f, "y", -0.61f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "bar1work4", "oncompletetarget", this.gameObject));
    }
    void bar1work4()
    {
        // The bar becomes clickable only after its move ends, which leads to bar1btn.
        GameObject.Find("bar1").GetComponent<tk2dButton>().enabled = true;
        iTween.ScaleTo(GameObject.Find("bar1"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Same steps as bar1work for bar 2, with its own arrow, axe target and bar target, ending in
    /// bar2work4.
    /// </summary>
    public void bar2work()
    {
        GameObject.Find("axearrow2").transform.localScale = new Vector2(0, 0);

        iTween.MoveTo(GameObject.Find("axe"), iTween.Hash("x", -0.2476303f, "y", 0.01131606f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "bar2work2", "oncompletetarget", this.gameObject));
    }
    void bar2work2()
    {
        GameObject.Find("axesound").GetComponent<AudioSource>().Play();
        iTween.RotateTo(GameObject.Find("axe"), iTween.Hash("z", 77f, "delay", 0f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        Invoke("bar2work3", 3.5f);
    }
    void bar2work3()
    {
        iTween.Stop(GameObject.Find("axe"));
        GameObject.Find("axesound").GetComponent<AudioSource>().Stop();
        GameObject.Find("axe").transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

        iTween.MoveTo(GameObject.Find("bar2"), iTween.Hash("x", -1.267889f, "y",-1.4f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "bar2work4", "oncompletetarget", this.gameObject));
    }
    void bar2work4()
    {
        GameObject.Find("bar2").GetComponent<tk2dButton>().enabled = true;
        iTween.ScaleTo(GameObject.Find("bar2"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
    }



    /// <summary>
    /// Counts this bar as done and sends it off to x 15.25; both bar handlers end in bareffect, so
    /// the bars can be done in either order.
    /// </summary>
    void bar1btn()
    {
        axecounter++;

        GameObject.Find("bar1").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(GameObject.Find("bar1"));
        GameObject.Find("bar1").transform.localScale = new Vector2(1f, 1f);

        iTween.MoveTo(GameObject.Find("bar1"), iTween.Hash("x", 15.25f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "bareffect", "oncompletetarget", this.gameObject));
    }
    void bar2btn()
    {
        axecounter++;

        GameObject.Find("bar2").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(GameObject.Find("bar2"));
        GameObject.Find("bar2").transform.localScale = new Vector2(1f, 1f);

        iTween.MoveTo(GameObject.Find("bar2"), iTween.Hash("x", 15.25f, "delay", 0.2f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "bareffect", "oncompletetarget", this.gameObject));
    }
    /// <summary>
    /// Decides by axecounter what the axe does next. For example, the first bar pressed makes the
    /// count 1, so the axe returns to x 0.02 and becomes draggable again for the other bar; the
    /// second makes it 2, so the axe leaves.
    /// </summary>
    void bareffect()
    {
        if (axecounter == 2)
        {
            iTween.MoveTo(GameObject.Find("axe"), iTween.Hash("x", 8.21f, "y", 0.011f, "delay", 0.4f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none));
            // 1.3 s is roughly the axe's 0.4 s delay plus its 0.8 s move, so the broom step starts
            // once the axe is gone.
            Invoke("bareffect2", 1.3f);
        }
        else
        {
            iTween.MoveTo(GameObject.Find("axe"), iTween.Hash("x", 0.02f, "delay", 0.4f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "axeeffect", "oncompletetarget", this.gameObject));
        }
    }
    /// <summary>
    /// Marks the bar step complete and makes the broom button clickable and pulsing.
    /// </summary>
    void bareffect2()
    {
        task();

        GameObject.Find("broombtn").GetComponent<tk2dButton>().enabled = true;
        iTween.ScaleTo(GameObject.Find("broombtn"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
    }





    //broom bunting
    void broombtn()
    {
        GameObject.Find("broombtn").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(GameObject.Find("broombtn"));
        GameObject.Find("broombtn").transform.localScale = new Vector2(1f, 1f);

        iTween.MoveTo(GameObject.Find("broom"), iTween.Hash("x", 1.33052f, "delay", 0.4f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "broomeffect", "oncompletetarget", this.gameObject));
    }
    void broomeffect()
    {
        GameObject.Find("broom").AddComponent<Drag>();
        iTween.ScaleTo(GameObject.Find("broom"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
    }
    /// <summary>
    /// Public and callable many times: it does nothing until all four GameManager broom flags are
    /// true, so it can be called after each one is set.
    /// </summary>
    public void broomeffect2()
    {
        if(GameManager.Instance.broomcheck1 &&
            GameManager.Instance.broomcheck2 &&
            GameManager.Instance.broomcheck3 &&
            GameManager.Instance.broomcheck4){
            // Removing Drag and BroomAnim ends hand control and any broom animation before the
            // broom leaves.
            Destroy(GameObject.Find("broom").GetComponent<Drag>());
            Destroy(GameObject.Find("broom").GetComponent<BroomAnim>());
            iTween.Stop(GameObject.Find("broom"));
            GameObject.Find("broom").transform.localScale = new Vector2(1f, 1f);

            iTween.MoveTo(GameObject.Find("broom"), iTween.Hash("x", 8.21f, "delay", 0.5f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "broomeffect3", "oncompletetarget", this.gameObject));
        }
    }
    /// <summary>
    /// Marks the broom step complete and opens the cement button.
    /// </summary>
    void broomeffect3()
    {
        task() ;
        GameObject.Find("cementbtn").GetComponent<tk2dButton>().enabled = true;
        iTween.ScaleTo(GameObject.Find("cementbtn"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
    }
    /// <summary>
    /// Shows bg2 by scaling it to 1 and drops the cement pot with a bounce; the pot's move ends at
    /// 1.1 s (0.3 s delay plus 0.8 s), and cementeffect follows.
    /// </summary>
    void cementbtn()
    {
        GameObject.Find("cementbtn").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(GameObject.Find("cementbtn"));
        GameObject.Find("cementbtn").transform.localScale = new Vector2(1f, 1f);

        GameObject.Find("bg2").transform.localScale = new Vector2(1f, 1f);

        iTween.MoveTo(GameObject.Find("cementpot"), iTween.Hash("y", -1.174857f, "delay", 0.3f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "oncomplete", "cementeffect", "oncompletetarget", this.gameObject));
        // The sound plays 0.6 s after the press, while the pot is still falling.
        Invoke("funnysound", 0.6f);

    }
    /// <summary>
    /// The delays of 0.5, 0.9 and 1.3 s make the powder, bucket and tool appear one after another
    /// instead of all at once.
    /// </summary>
    void cementeffect()
    {
        iTween.ScaleTo(GameObject.Find("powder"), iTween.Hash("x", 0.6f, "y", 0.6f, "time", 0.8f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.none));
        iTween.ScaleTo(GameObject.Find("waterbucket"), iTween.Hash("x", 0.6f, "y", 0.6f, "time", 0.8f, "delay", 0.9f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.none));
        iTween.ScaleTo(GameObject.Find("tool"), iTween.Hash("x", 1f, "y", 1f, "time", 0.8f, "delay", 1.3f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.none));
        // At 2 s the powder's scale-in (0.5 s delay plus 0.8 s) is done, so its pulse starts from
        // its settled size; the tool's scale-in still runs until 2.1 s.
        Invoke("cementeffect2", 2f);
    }
    void cementeffect2()
    {
        // Pulses the powder between 0.6 and 0.65 and makes it the only draggable item of the
        // three.
        iTween.ScaleTo(GameObject.Find("powder"), iTween.Hash("x", 0.65f, "y", 0.65f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("powder").AddComponent<Drag>();
    }

    //powder
    public void powdereffect()
    {
        GameObject.Find("powder").transform.localScale = new Vector2(1f, 1f);

        iTween.MoveTo(GameObject.Find("powder"), iTween.Hash("x", -1.4956f, "y", -0.4448f, "delay", 0.3f, "time", 0.7f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "powdereffect2", "oncompletetarget", this.gameObject));

    }

    void powdereffect2()
    {
        // Tilts the powder to z -55.5 over 1 s; the pour starts when the tilt ends.
        iTween.RotateTo(GameObject.Find("powder"), iTween.Hash("z", -55.5f, "delay", 0.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "powdereffect3", "oncompletetarget", this.gameObject));
    }
    void powdereffect3()
    {
        GameObject.Find("powderparticals").GetComponent<ParticleSystem>().Play();
        // The powder layer grows to full size over 1 s after a 1 s delay, so it finishes by 2 s,
        // while particles are still running.
        iTween.ScaleTo(GameObject.Find("powderlayer"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));

        // Particles run for 3.5 s before powdereffect4 stops them.
        Invoke("powdereffect4", 3.5f);

    }
    void powdereffect4()
    {
        GameObject.Find("powderparticals").GetComponent<ParticleSystem>().Stop();
        // Both tweens start now: the tilt back runs from 0.6 s to 1.6 s and the exit to x 8.21
        // starts at 1.4 s, so they overlap by 0.2 s.
        iTween.RotateTo(GameObject.Find("powder"), iTween.Hash("z", 0f, "delay", 0.6f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));

        iTween.MoveTo(GameObject.Find("powder"), iTween.Hash("x", 8.21f, "delay", 1.4f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "powdereffect5", "oncompletetarget", this.gameObject));

    }

    /// <summary>
    /// Marks the powder step complete and hands dragging to the water bucket.
    /// </summary>
    void powdereffect5()
    {
        task();
        iTween.ScaleTo(GameObject.Find("waterbucket"), iTween.Hash("x", 0.65f, "y", 0.65f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("waterbucket").AddComponent<Drag>();
    }

    //water bucket

    public void waterbucket()
    {
        GameObject.Find("waterbucket").transform.localScale = new Vector2(1f, 1f);

        iTween.MoveTo(GameObject.Find("waterbucket"), iTween.Hash("x", -1.094167f, "y", -0.02328515f, "delay", 0.3f, "time", 0.7f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "waterbucket2", "oncompletetarget", this.gameObject));
    }

    void waterbucket2()
    {
        iTween.RotateTo(GameObject.Find("waterbucket"), iTween.Hash("z", -64.924f, "delay", 0.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "waterbucket3", "oncompletetarget", this.gameObject));
    }
    void waterbucket3()
    {
        GameObject.Find("watersound").GetComponent<AudioSource>().Play();
        GameObject.Find("waterdrops").GetComponent<ParticleSystem>().Play();
        iTween.ScaleTo(GameObject.Find("waterlayer"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));

        Invoke("waterbucket4", 3.5f);

    }
    /// <summary>
    /// The sound and particles are stopped together, 3.5 s after they started in waterbucket3.
    /// </summary>
    void waterbucket4()
    {
        GameObject.Find("waterdrops").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("watersound").GetComponent<AudioSource>().Stop();
        iTween.RotateTo(GameObject.Find("waterbucket"), iTween.Hash("z", 0f, "delay", 0.6f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));

        iTween.MoveTo(GameObject.Find("waterbucket"), iTween.Hash("x", 8.21f, "delay", 1.4f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "waterbucket5", "oncompletetarget", this.gameObject));

    }

    /// <summary>
    /// Marks the water step complete and makes the tool pulse and draggable.
    /// </summary>
    void waterbucket5()
    {
        task();
        iTween.ScaleTo(GameObject.Find("tool"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("tool").AddComponent<Drag>();
    }

    /// <summary>
    /// Public entry for the tool step: sends the tool off to x 8.21 and chains to tooleffect2.
    /// </summary>
    public void tooleffect()
    {
        iTween.MoveTo(GameObject.Find("tool"), iTween.Hash("x", 8.21f, "delay", 0.4f, "time", 0.75f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "tooleffect2", "oncompletetarget", this.gameObject));
    }

    void tooleffect2()
    {
        task();
        // 1.5 s after the success effect, tooleffect3 swaps in the second tool and pot.
        Invoke("tooleffect3", 1.5f);
    }

    void tooleffect3()
    {
        //carry on cement pot from here
        GameObject.Find("bg2").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("cementpot").transform.localScale = new Vector2(0f, 0f);
        // The position is set directly rather than tweened, so tool2 appears in place at once; z
        // becomes 0 from the Vector2.
        GameObject.Find("tool2").transform.localPosition = new Vector2(3.6665f, 0.306f);
        GameObject.Find("cementpot2").transform.localScale = new Vector2(0.82f, 0.82f);
        GameObject.Find("tool2").AddComponent<Drag>();
        iTween.ScaleTo(GameObject.Find("tool2"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));

    }

    /// <summary>
    /// Public entry for the first tool2 use: moves it to its working spot after a 1.5 s delay, then
    /// tool2effect2 makes it draggable again.
    /// </summary>
    public void tool2effect()
    {
        iTween.MoveTo(GameObject.Find("tool2"), iTween.Hash("x", 3.780954f, "y", -0.3923887f, "delay", 1.5f, "time", 0.75f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "tool2effect2", "oncompletetarget", this.gameObject));
    }

    void tool2effect2()
    {
        // Enabling this 2D collider sets up the second tool2 interaction.
        GameObject.Find("tool2cold").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("tool2").AddComponent<Drag>();
        iTween.ScaleTo(GameObject.Find("tool2"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Public entry for the second tool2 use: both items leave to x 8.21, and tool2 finishes last
    /// (1.4 s delay plus 0.8 s is 2.2 s, against 1.6 s for the pot), so tool2effect4 fires after
    /// both are off screen.
    /// </summary>
    public void tool2effect3()
    {
        iTween.MoveTo(GameObject.Find("cementpot2"), iTween.Hash("x", 8.21f, "delay", 0.8f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none));
        iTween.MoveTo(GameObject.Find("tool2"), iTween.Hash("x", 8.21f, "delay", 1.4f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "tool2effect4", "oncompletetarget", this.gameObject));
    }

    void tool2effect4()
    {

        task();
        // After another 1.5 s, tool2effect5 opens the table step.
        Invoke("tool2effect5", 1.5f);

    }

    void tool2effect5()
    {
        // Enables the table button and makes its arrow fully opaque; table1crackbtn later drops
        // the alpha back to 0.
        GameObject.Find("table1").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("table1crackarrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }

    /// <summary>
    /// Shows bg2 and table3 again, places the glue gun, and pulses it.
    /// </summary>
    void table1crackbtn()
    {
        GameObject.Find("table1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("table1crackarrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("bg2").transform.localScale = new Vector2(1f, 1f);
        GameObject.Find("table3").transform.localScale = new Vector2(1f, 1f);
        GameObject.Find("gluegun").transform.localPosition = new Vector2(3.39f, -1.64834f);
        iTween.ScaleTo(GameObject.Find("gluegun"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Re-enables the glue-gun button after it returns from the first crack, for the second press.
    /// </summary>
    void glueguneffect()
    {
        GameObject.Find("gluegun").GetComponent<tk2dButton>().enabled = true;
        iTween.ScaleTo(GameObject.Find("gluegun"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// Each press raises glueguncounter and sends the gun to the matching crack; a count above 2
    /// matches neither branch, so the gun only stops pulsing.
    /// </summary>
    void gluegunwork()
    {
        glueguncounter++;
        GameObject.Find("gluegun").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(GameObject.Find("gluegun"));
        GameObject.Find("gluegun").transform.localScale = new Vector2(1f, 1f);
        if (glueguncounter == 1) {
            iTween.MoveTo(GameObject.Find("gluegun"), iTween.Hash("x", 0.7331734f, "y", 1.245384f, "delay", 0.4f, "time", 0.7f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "gluegunwork3", "oncompletetarget", this.gameObject));
        }
        if (glueguncounter == 2)
        {
            iTween.MoveTo(GameObject.Find("gluegun"), iTween.Hash("x", 2.083513f, "y", 1.117187f, "delay", 0.4f, "time", 0.7f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "gluegunwork5", "oncompletetarget", this.gameObject));
        }
    }

    void gluegunwork3()
    {
        GameObject.Find("gluesound").GetComponent<AudioSource>().Play();
        GameObject.Find("gluedrop").GetComponent<ParticleSystem>().Play();

        // The crack shrinks to nothing between 2 s and 3 s, before gluegunwork4 stops the glue at
        // 3.5 s.
        iTween.ScaleTo(GameObject.Find("tabcrack1"), iTween.Hash("x",0f,"y",0f,"time",1f,"delay",2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.none));

        Invoke("gluegunwork4", 3.5f);
    }

    void gluegunwork4()
    {
        GameObject.Find("gluedrop").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("gluesound").GetComponent<AudioSource>().Stop();
        // Returns the gun to its resting point, and glueguneffect makes it clickable for the
        // second crack.
        iTween.MoveTo(GameObject.Find("gluegun"), iTween.Hash("x", 2.67f, "y", -1.78f, "delay", 0.3f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "glueguneffect", "oncompletetarget", this.gameObject));
    }

    void gluegunwork5()
    {
        GameObject.Find("gluesound").GetComponent<AudioSource>().Play();
        GameObject.Find("gluedrop").GetComponent<ParticleSystem>().Play();

        // Same timing as the first crack: gone by 3 s, glue stopped at 3.5 s by gluegunwork6.
        iTween.ScaleTo(GameObject.Find("tabcrack2"), iTween.Hash("x", 0f, "y", 0f, "time", 1f, "delay", 2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
        Invoke("gluegunwork6", 3.5f);
    }
    void gluegunwork6()
    {
        GameObject.Find("gluedrop").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("gluesound").GetComponent<AudioSource>().Stop();

        // The second crack finishes the glue work, so the gun leaves to x 8.45 instead of
        // returning.
        iTween.MoveTo(GameObject.Find("gluegun"), iTween.Hash("x", 8.45f, "delay", 0.3f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "gluegunwork7", "oncompletetarget", this.gameObject));
    }
    /// <summary>
    /// Hides the table-repair view, shows table2 at full alpha, marks the step complete and opens
    /// the bird button.
    /// </summary>
    void gluegunwork7()
    {

        GameObject.Find("bg2").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("table3").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("table1").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("table2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        task();
        GameObject.Find("bird").GetComponent<tk2dButton>().enabled = true;
        iTween.ScaleTo(GameObject.Find("bird"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// The bird is snapped to a fixed position and a -114.6 rotation rather than tweened, then the
    /// slipper becomes the next clickable item.
    /// </summary>
    void birdbtn()
    {
        GameObject.Find("bird").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(GameObject.Find("bird"));
        GameObject.Find("bird").transform.localScale = new Vector2(1f, 1f);
        GameObject.Find("bird").transform.localPosition = new Vector2(2.109751f,1.227756f);
        GameObject.Find("bird").transform.localRotation = Quaternion.Euler(0f, 0f, -114.6f);

        GameObject.Find("chappal").GetComponent<tk2dButton>().enabled = true;
        iTween.ScaleTo(GameObject.Find("chappal"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
        task();

    }

    /// <summary>
    /// Snaps the slipper into place, marks the last step complete, and shows and enables the next
    /// button.
    /// </summary>
    void chappalbtn()
    {
        GameObject.Find("chappal").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(GameObject.Find("chappal"));
        GameObject.Find("chappal").transform.localScale = new Vector2(1f, 1f);
        GameObject.Find("chappal").transform.localPosition = new Vector2(3.658334f,-0.8048462f);
        GameObject.Find("chappal").transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

        task();
        GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
    }

    void funnysound()
    {
        GameObject.Find("funnysound").GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// No code in this class calls this; it plays funnysound4.
    /// </summary>
    void funnysound2()
    {
        GameObject.Find("funnysound4").GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Shared success effect for each finished step; it is called from nine places, from bareffect2
    /// through chappalbtn.
    /// </summary>
    void task()
    {
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("yee").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Sets the static Selectroom.tvroom flag before loading the scene at build index 4, so the
    /// flag is set by the time that scene loads.
    /// </summary>
    void next()
    {
        Selectroom.tvroom = true;
        Application.LoadLevel(4);
    }

    // Update is called once per frame
    void Update () {
	
	}
}
