/*
 * Runs a scripted cooking sequence as a chain of animation callbacks. Six bowls drop in one at a
 * time; once each is tipped, its contents layer slides out, a coloured layer replaces it, and the
 * bowl leaves. Two bottles then follow the same pattern with a pouring particle effect, and a
 * stirrer comes last, after which celebration sounds play and the next and back objects move into
 * place. Each step names the next one by string, either as an iTween oncomplete callback or
 * through Invoke. The counter GameManager.Instance.frigdecheck picks the bowl or bottle that every
 * step acts on, and the public methods bowleffect2, bottleeffect2 and stirereffect2 must be called
 * from outside this class to resume the chain.
 */
using UnityEngine;


/// <summary>
/// Holds no fields of its own: all progress lives in the GameManager counter, which runs 1 to 6 for
/// the bowls, is reset to 0, and then runs 1 to 2 for the bottles.
/// </summary>
public class CookingScene : MonoBehaviour
{




    // Use this for initialization
    void Start()
    {

        // Reset so that the first increment in bowlwork lands on 1 and selects bwl1. Without it,
        // any earlier value of the shared counter would pick the wrong bowl or none.
        GameManager.Instance.frigdecheck = 0;
        // Starts the chain. Every later step is triggered by a tween completion or an Invoke from
        // the step before it, not by Update.
        bowlwork();
    }



    /// <summary>
    /// Brings the next bowl into place: it advances the counter and moves bwlN, where N is the new
    /// counter value, to the shared drop position. It is called first from Start and then as the
    /// completion of bowleffect5 for bowls 1 to 5, so the bowls arrive strictly one after another.
    /// With a counter above 6 no branch matches and only the bell plays.
    /// </summary>
    void bowlwork()
    {

        // Incremented before the checks, so the reset to 0 in Start yields 1 here.
        GameManager.Instance.frigdecheck++;
        // Invoke finds the method by name, so renaming bellsound breaks the sound without a
        // compile error. The tween waits 0.3 s and takes 1.2 s, so the bowl lands at 1.5 s and the
        // bell rings at 0.47 s, while the bowl is still falling.
        Invoke("bellsound", 0.47f);
        // Only one of these six checks can match in a call; the branches differ only in which bwl
        // object they move.
        if (GameManager.Instance.frigdecheck == 1)
        {

            // When the move ends, iTween sends the bowleffect message to this object by name,
            // which is why private methods work as callbacks here.
            iTween.MoveTo(GameObject.Find("bwl1"), iTween.Hash("x", -0.1489887f, "y", 2.436076f, "delay", 0.3f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.frigdecheck == 2)
        {

            iTween.MoveTo(GameObject.Find("bwl2"), iTween.Hash("x", -0.1489887f, "y", 2.436076f, "delay", 0.3f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.frigdecheck == 3)
        {

            iTween.MoveTo(GameObject.Find("bwl3"), iTween.Hash("x", -0.1489887f, "y", 2.436076f, "delay", 0.3f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.frigdecheck == 4)
        {

            iTween.MoveTo(GameObject.Find("bwl4"), iTween.Hash("x", -0.1489887f, "y", 2.436076f, "delay", 0.3f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.frigdecheck == 5)
        {

            iTween.MoveTo(GameObject.Find("bwl5"), iTween.Hash("x", -0.1489887f, "y", 2.436076f, "delay", 0.3f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.frigdecheck == 6)
        {

            iTween.MoveTo(GameObject.Find("bwl6"), iTween.Hash("x", -0.1489887f, "y", 2.436076f, "delay", 0.3f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect", "oncompletetarget", this.gameObject));
        }

    }
    /// <summary>
    /// Plays the AudioSource on the object named bell. GameObject.Find returns null when no active
    /// object has that name, so a missing or inactive bell throws here.
    /// </summary>
    void bellsound()
    {
        GameObject.Find("bell").GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Runs when bowl N finishes landing, so Drag and ScaleBtnEffect are attached only after the
    /// bounce ends. Each call adds new components, so reaching this twice for the same N would
    /// stack duplicates.
    /// </summary>
    void bowleffect()
    {
        if (GameManager.Instance.frigdecheck == 1)
        {
            GameObject.Find("bwl1").AddComponent<Drag>();
            GameObject.Find("bwl1").AddComponent<ScaleBtnEffect>();

        }
        if (GameManager.Instance.frigdecheck == 2)
        {
            GameObject.Find("bwl2").AddComponent<Drag>();
            GameObject.Find("bwl2").AddComponent<ScaleBtnEffect>();
        }

        if (GameManager.Instance.frigdecheck == 3)
        {
            GameObject.Find("bwl3").AddComponent<Drag>();
            GameObject.Find("bwl3").AddComponent<ScaleBtnEffect>();
        }
        if (GameManager.Instance.frigdecheck == 4)
        {
            GameObject.Find("bwl4").AddComponent<Drag>();
            GameObject.Find("bwl4").AddComponent<ScaleBtnEffect>();
        }
        if (GameManager.Instance.frigdecheck == 5)
        {
            GameObject.Find("bwl5").AddComponent<Drag>();
            GameObject.Find("bwl5").AddComponent<ScaleBtnEffect>();
        }
        if (GameManager.Instance.frigdecheck == 6)
        {
            GameObject.Find("bwl6").AddComponent<Drag>();
            GameObject.Find("bwl6").AddComponent<ScaleBtnEffect>();
        }


    }

    /// <summary>
    /// Starts the pour for bowl N: it snaps the bowl to a fixed local position and then tilts it to
    /// about -49 degrees, ending 1.2 s later (0.4 s delay plus 0.8 s), after which bowleffect3
    /// runs. Nothing in this class calls it, so the chain waits after bowleffect until outside code
    /// does.
    /// </summary>
    public void bowleffect2()
    {
        if (GameManager.Instance.frigdecheck == 1)
        {
            // Assigning a Vector2 to localPosition sets z to 0, so the bowl also loses any depth
            // offset it had.
            GameObject.Find("bwl1").transform.localPosition = new Vector2(-1.72573f, -0.5408951f);
            iTween.RotateTo(GameObject.Find("bwl1"), iTween.Hash("z", -49.2758f, "delay", 0.4f, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect3", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.frigdecheck == 2)
        {
            GameObject.Find("bwl2").transform.localPosition = new Vector2(-1.72573f, -0.5408951f);
            iTween.RotateTo(GameObject.Find("bwl2"), iTween.Hash("z", -49.2758f, "delay", 0.4f, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect3", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.frigdecheck == 3)
        {
            GameObject.Find("bwl3").transform.localPosition = new Vector2(-1.72573f, -0.5408951f);
            iTween.RotateTo(GameObject.Find("bwl3"), iTween.Hash("z", -49.2758f, "delay", 0.4f, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect3", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.frigdecheck == 4)
        {
            GameObject.Find("bwl4").transform.localPosition = new Vector2(-1.72573f, -0.5408951f);
            iTween.RotateTo(GameObject.Find("bwl4"), iTween.Hash("z", -49.2758f, "delay", 0.4f, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect3", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.frigdecheck == 5)
        {
            GameObject.Find("bwl5").transform.localPosition = new Vector2(-1.72573f, -0.5408951f);
            iTween.RotateTo(GameObject.Find("bwl5"), iTween.Hash("z", -49.2758f, "delay", 0.4f, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect3", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.frigdecheck == 6)
        {
            GameObject.Find("bwl6").transform.localPosition = new Vector2(-1.72573f, -0.5408951f);
            iTween.RotateTo(GameObject.Find("bwl6"), iTween.Hash("z", -49.2758f, "delay", 0.4f, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect3", "oncompletetarget", this.gameObject));
        }
    }

    /// <summary>
    /// Slides layerN, the bowl's contents, to a fixed local point and rotates it. Only the rotation
    /// carries the completion, so bowleffect4 fires when the rotation ends at 0.3 + 0.8 = 1.1 s,
    /// after the 0.8 s move has already finished.
    /// </summary>
    void bowleffect3()
    {
        if (GameManager.Instance.frigdecheck == 1)
        {
            // "islocal" makes the target relative to the parent, unlike the bowl moves, which use
            // world coordinates.
            iTween.MoveTo(GameObject.Find("layer1"), iTween.Hash("x", 1.38735f, "y", 0.7438768f, "delay", 0f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
            iTween.RotateTo(GameObject.Find("layer1"), iTween.Hash("z", 50.9839f, "delay", 0.3f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect4", "oncompletetarget", this.gameObject));

        }
        if (GameManager.Instance.frigdecheck == 2)
        {
            iTween.MoveTo(GameObject.Find("layer2"), iTween.Hash("x", 1.38735f, "y", 0.7438768f, "delay", 0f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
            iTween.RotateTo(GameObject.Find("layer2"), iTween.Hash("z", 50.9839f, "delay", 0.3f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect4", "oncompletetarget", this.gameObject));

        }
        if (GameManager.Instance.frigdecheck == 3)
        {
            iTween.MoveTo(GameObject.Find("layer3"), iTween.Hash("x", 1.38735f, "y", 0.7438768f, "delay", 0f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
            iTween.RotateTo(GameObject.Find("layer3"), iTween.Hash("z", 50.9839f, "delay", 0.3f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect4", "oncompletetarget", this.gameObject));

        }
        if (GameManager.Instance.frigdecheck == 4)
        {
            iTween.MoveTo(GameObject.Find("layer4"), iTween.Hash("x", 1.38735f, "y", 0.7438768f, "delay", 0f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
            iTween.RotateTo(GameObject.Find("layer4"), iTween.Hash("z", 50.9839f, "delay", 0.3f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect4", "oncompletetarget", this.gameObject));

        }
        if (GameManager.Instance.frigdecheck == 5)
        {
            iTween.MoveTo(GameObject.Find("layer5"), iTween.Hash("x", 1.38735f, "y", 0.7438768f, "delay", 0f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
            iTween.RotateTo(GameObject.Find("layer5"), iTween.Hash("z", 50.9839f, "delay", 0.3f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect4", "oncompletetarget", this.gameObject));

        }
        if (GameManager.Instance.frigdecheck == 6)
        {
            iTween.MoveTo(GameObject.Find("layer6"), iTween.Hash("x", 1.38735f, "y", 0.7438768f, "delay", 0f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
            iTween.RotateTo(GameObject.Find("layer6"), iTween.Hash("z", 50.9839f, "delay", 0.3f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect4", "oncompletetarget", this.gameObject));

        }
    }
    /// <summary>
    /// Swaps the poured contents for the result: layerN is shrunk to zero scale, the matching
    /// coloured layer is set to full scale, and then the bowl rotates back upright before
    /// bowleffect5 runs. Each N maps to one named layer; for example, N = 3 hides layer3 and shows
    /// meatlayer.
    /// </summary>
    void bowleffect4()
    {
        if (GameManager.Instance.frigdecheck == 1)
        {
            GameObject.Find("layer1").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("brownlayer").transform.localScale = new Vector2(1f, 1f);
            iTween.RotateTo(GameObject.Find("bwl1"), iTween.Hash("z", 0f, "delay", 0.2f, "time", 0.7f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect5", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.frigdecheck == 2)
        {
            GameObject.Find("layer2").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("cheeselayer").transform.localScale = new Vector2(1f, 1f);
            iTween.RotateTo(GameObject.Find("bwl2"), iTween.Hash("z", 0f, "delay", 0.2f, "time", 0.7f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect5", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.frigdecheck == 3)
        {
            GameObject.Find("layer3").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("meatlayer").transform.localScale = new Vector2(1f, 1f);
            iTween.RotateTo(GameObject.Find("bwl3"), iTween.Hash("z", 0f, "delay", 0.2f, "time", 0.7f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect5", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.frigdecheck == 4)
        {
            GameObject.Find("layer4").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("orangelayer").transform.localScale = new Vector2(1f, 1f);
            iTween.RotateTo(GameObject.Find("bwl4"), iTween.Hash("z", 0f, "delay", 0.2f, "time", 0.7f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect5", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.frigdecheck == 5)
        {
            GameObject.Find("layer5").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("greenlayer").transform.localScale = new Vector2(1f, 1f);
            iTween.RotateTo(GameObject.Find("bwl5"), iTween.Hash("z", 0f, "delay", 0.2f, "time", 0.7f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect5", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.frigdecheck == 6)
        {
            GameObject.Find("layer6").transform.localScale = new Vector2(0f, 0f);
            GameObject.Find("whitelayer").transform.localScale = new Vector2(1f, 1f);
            iTween.RotateTo(GameObject.Find("bwl6"), iTween.Hash("z", 0f, "delay", 0.2f, "time", 0.7f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect5", "oncompletetarget", this.gameObject));
        }
        // Sits outside every branch, so the dropdown sound plays on each call, even if the counter
        // matches no bowl.
        GameObject.Find("dropdown").GetComponent<AudioSource>().Play();

    }

    /// <summary>
    /// Sends bowl N off to the left with easeInBack, and the completion decides what comes next:
    /// bowlwork for bowls 1 to 5, bowleffect6 for bowl 6. For N = 4, the exit ends in bowlwork, the
    /// counter becomes 5 and bwl5 drops in.
    /// </summary>
    void bowleffect5()
    {

        if (GameManager.Instance.frigdecheck == 1)
        {
            iTween.MoveTo(GameObject.Find("bwl1"), iTween.Hash("x", -12.25f, "y", -0.5408951f, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "bowlwork", "oncompletetarget", this.gameObject));

        }

        if (GameManager.Instance.frigdecheck == 2)
        {
            iTween.MoveTo(GameObject.Find("bwl2"), iTween.Hash("x", -12.25f, "y", -0.5408951f, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "bowlwork", "oncompletetarget", this.gameObject));

        }
        if (GameManager.Instance.frigdecheck == 3)
        {
            iTween.MoveTo(GameObject.Find("bwl3"), iTween.Hash("x", -12.25f, "y", -0.5408951f, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "bowlwork", "oncompletetarget", this.gameObject));

        }
        if (GameManager.Instance.frigdecheck == 4)
        {
            iTween.MoveTo(GameObject.Find("bwl4"), iTween.Hash("x", -12.25f, "y", -0.5408951f, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "bowlwork", "oncompletetarget", this.gameObject));

        }
        if (GameManager.Instance.frigdecheck == 5)
        {
            iTween.MoveTo(GameObject.Find("bwl5"), iTween.Hash("x", -12.25f, "y", -0.5408951f, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "bowlwork", "oncompletetarget", this.gameObject));

        }
        if (GameManager.Instance.frigdecheck == 6)
        {
            // Cleared before the move so that the increment in bowleffect6 restarts the counter at
            // 1 for the bottles. This is the last check in the method, so clearing it cannot
            // trigger another branch in the same call.
            GameManager.Instance.frigdecheck = 0;
            // Bowl 6 alone chains to bowleffect6 instead of bowlwork, which ends the bowl loop.
            iTween.MoveTo(GameObject.Find("bwl6"), iTween.Hash("x", -12.25f, "y", -0.5408951f, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect6", "oncompletetarget", this.gameObject));

        }
        // Plays the praise sound and particles at the start of the bowl's exit rather than when
        // the exit ends; this happens once for each of the six bowls.
        task2();
    }

    /// <summary>
    /// Mirrors bowlwork for the bottles: it advances the counter and drops bottle1 or bottle2 to
    /// the shared bottle position, with bottleeffect as the completion. It is reached from bowl 6's
    /// exit (counter 0 to 1) and from bottle1's exit (1 to 2); counter values above 2 only ring the
    /// bell.
    /// </summary>
    void bowleffect6()
    {

        GameManager.Instance.frigdecheck++;
        // The bottle waits 0.5 s and falls for 1.2 s, so the bell at 0.55 s rings just after it
        // starts moving.
        Invoke("bellsound", 0.55f);
        if (GameManager.Instance.frigdecheck == 1)
        {
            iTween.MoveTo(GameObject.Find("bottle1"), iTween.Hash("x", -2.326051f, "y", 2.150833f, "delay", 0.5f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "oncomplete", "bottleeffect", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.frigdecheck == 2)
        {
            iTween.MoveTo(GameObject.Find("bottle2"), iTween.Hash("x", -2.326051f, "y", 2.150833f, "delay", 0.5f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "oncomplete", "bottleeffect", "oncompletetarget", this.gameObject));
        }


    }

    /// <summary>
    /// Makes the landed bottle draggable, in the same way bowleffect does for the bowls.
    /// </summary>
    void bottleeffect()
    {
        if (GameManager.Instance.frigdecheck == 1)
        {
            GameObject.Find("bottle1").AddComponent<Drag>();
            GameObject.Find("bottle1").AddComponent<ScaleBtnEffect>();

        }
        if (GameManager.Instance.frigdecheck == 2)
        {
            GameObject.Find("bottle2").AddComponent<Drag>();
            GameObject.Find("bottle2").AddComponent<ScaleBtnEffect>();

        }

    }

    /// <summary>
    /// Resumes the chain for the current bottle and is not called within this class. It snaps the
    /// bottle to a pouring spot that differs per bottle, then tilts it to about 88.7 degrees before
    /// bottleeffect3 runs.
    /// </summary>
    public void bottleeffect2()
    {
        if (GameManager.Instance.frigdecheck == 1)
        {
            GameObject.Find("bottle1").transform.localPosition = new Vector2(0.9305269f, 0.9472787f);
            iTween.RotateTo(GameObject.Find("bottle1"), iTween.Hash("z", 88.66579f, "delay", 0.4f, "time", 0.7f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bottleeffect3", "oncompletetarget", this.gameObject));
        }
        if (GameManager.Instance.frigdecheck == 2)
        {
            GameObject.Find("bottle2").transform.localPosition = new Vector2(1.331422f, 0.7376909f);
            iTween.RotateTo(GameObject.Find("bottle2"), iTween.Hash("z", 88.66579f, "delay", 0.4f, "time", 0.7f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bottleeffect3", "oncompletetarget", this.gameObject));
        }

    }
    /// <summary>
    /// Starts the pour: the particles and the drop sound begin at once, the matching layer grows to
    /// full scale between 1 s and 2 s, and bottleeffect4 is scheduled by name at 2.5 s, so the pour
    /// stops half a second after the layer is complete.
    /// </summary>
    void bottleeffect3()
    {
        if (GameManager.Instance.frigdecheck == 1)
        {
            GameObject.Find("ketchupparticals").GetComponent<ParticleSystem>().Play();
            GameObject.Find("drop").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(GameObject.Find("ketchuplayer"), iTween.Hash("x", 1f, "y", 1f, "delay", 1f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
            Invoke("bottleeffect4", 2.5f);
        }
        if (GameManager.Instance.frigdecheck == 2)
        {
            GameObject.Find("sauseparticals").GetComponent<ParticleSystem>().Play();
            GameObject.Find("drop").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(GameObject.Find("sauselayer"), iTween.Hash("x", 1f, "y", 1f, "delay", 1f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
            Invoke("bottleeffect4", 2.5f);
        }

    }
    /// <summary>
    /// Stops the pour particles and the drop sound, then returns the bottle upright after 0.6 s,
    /// and bottleeffect5 follows. Both bottles share the drop AudioSource, so stopping it here ends
    /// whichever pour is playing.
    /// </summary>
    void bottleeffect4()
    {
        if (GameManager.Instance.frigdecheck == 1)
        {
            GameObject.Find("ketchupparticals").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("drop").GetComponent<AudioSource>().Stop();
            iTween.RotateTo(GameObject.Find("bottle1"), iTween.Hash("z", 0f, "delay", 0.6f, "time", 0.7f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bottleeffect5", "oncompletetarget", this.gameObject));
        }

        if (GameManager.Instance.frigdecheck == 2)
        {
            GameObject.Find("sauseparticals").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("drop").GetComponent<AudioSource>().Stop();
            iTween.RotateTo(GameObject.Find("bottle2"), iTween.Hash("z", 0f, "delay", 0.6f, "time", 0.7f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "bottleeffect5", "oncompletetarget", this.gameObject));
        }


    }

    /// <summary>
    /// Moves the bottle off screen. Bottle1's exit leads back to bowleffect6 for bottle2, while
    /// bottle2's exit leads to bottleeffect6 and the stirrer.
    /// </summary>
    void bottleeffect5()
    {
        if (GameManager.Instance.frigdecheck == 1)
        {
            iTween.MoveTo(GameObject.Find("bottle1"), iTween.Hash("x", -12.25f, "y", -0.5408951f, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "bowleffect6", "oncompletetarget", this.gameObject));

        }
        if (GameManager.Instance.frigdecheck == 2)
        {
            iTween.MoveTo(GameObject.Find("bottle2"), iTween.Hash("x", -12.25f, "y", -0.5408951f, "delay", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "bottleeffect6", "oncompletetarget", this.gameObject));

        }
        // As for the bowls, the praise plays at the start of each bottle's exit.
        task2();
    }

    /// <summary>
    /// Brings the stirrer in with an overshooting easeOutBack move and makes it draggable through
    /// stirereffect once it stops. It does not read the counter, so it runs the same way however it
    /// is reached.
    /// </summary>
    void bottleeffect6()
    {
        iTween.MoveTo(GameObject.Find("stirer"), iTween.Hash("x", 0.1800621f, "y", 2.374012f, "delay", 0.5f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none, "oncomplete", "stirereffect", "oncompletetarget", this.gameObject));

    }

    void stirereffect()
    {
        GameObject.Find("stirer").AddComponent<Drag>();
        GameObject.Find("stirer").AddComponent<ScaleBtnEffect>();

    }

    /// <summary>
    /// Ends the stirring step and is not called within this class: it silences the mixing sound and
    /// sends the stirrer off, after which stirereffect3 finishes the sequence.
    /// </summary>
    public void stirereffect2()
    {
        // Stopping an AudioSource that is not playing does nothing, so this line has no effect if
        // mixing never started.
        GameObject.Find("mixing").GetComponent<AudioSource>().Stop();
        iTween.MoveTo(GameObject.Find("stirer"), iTween.Hash("x", -12.25f, "y", -0.5408951f, "delay", 0.3f, "time", 0.7f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "stirereffect3", "oncompletetarget", this.gameObject));

    }

    /// <summary>
    /// Final step: task plays the clap, well-done sound and particles, and then the next and back
    /// objects move to fixed positions, which they reach only once the whole sequence is done.
    /// </summary>
    public void stirereffect3()
    {
        task();
        GameObject.Find("next").transform.localPosition = new Vector2(2.68f, -4.11f);
        GameObject.Find("back").transform.localPosition = new Vector2(-2.63f, -4.27f);
    }

    /// <summary>
    /// Loads the scene one build index higher, for example from index 3 to 4. It is not called
    /// within this class.
    /// </summary>
    void next()
    {
        Application.LoadLevel(Application.loadedLevel + 1);
    }

    /// <summary>
    /// Loads the scene one build index lower, for example from index 3 to 2; from index 0 it would
    /// request -1.
    /// </summary>
    void back()
    {
        Application.LoadLevel(Application.loadedLevel - 1);
    }

    /// <summary>
    /// End-of-sequence celebration: it starts the clap and well-done sounds together and plays the
    /// particle system named "toolparticles 1", whose name must match exactly, space included, for
    /// Find to locate it.
    /// </summary>
    void task()
    {
        GameObject.Find("clap").GetComponent<AudioSource>().Play();
        GameObject.Find("welldone").GetComponent<AudioSource>().Play();
        GameObject.Find("toolparticles 1").GetComponent<ParticleSystem>().Play();
    }

    /// <summary>
    /// Per-item praise, called from bowleffect5 and bottleeffect5, so a full run fires it eight
    /// times: once for each of six bowls and two bottles.
    /// </summary>
    void task2()
    {
        GameObject.Find("great").GetComponent<AudioSource>().Play();
        GameObject.Find("taskparticals").GetComponent<ParticleSystem>().Play();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
