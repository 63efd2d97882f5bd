/*
 * Runs a scripted cooking step as a chain of tweens and timed calls: lighting the stove, then
 * placing the pan, pouring oil, dropping six balls into the pan, and using the spoon. Each stage
 * starts the next one through an iTween oncomplete callback or Invoke on this object, except where
 * the chain waits for frypaneffect, oileffect2 or spooneffect3, which are public so other
 * components can call them. All objects are looked up by name with GameObject.Find on each use.
 * The only state kept is ballcount, which gates the move from the ball stage to the spoon stage.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class CookingScene3 : MonoBehaviour {
    /// <summary>
    /// How many of b1 to b6 have been dropped into the pan; ballcheck reads it.
    /// </summary>
    int ballcount;
	// Use this for initialization
	void Start () {
        // Resets the count each time the scene starts, so ballcheck needs six fresh drops.
        ballcount = 0;
	}
    void bellsound()
    {
        GameObject.Find("bell").GetComponent<AudioSource>().Play();
    }
    void StoveBtn()
    {
        // Alpha 0 hides the arrow without deactivating it, so later Find calls still locate it.
        GameObject.Find("arrow2").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
        GameObject.Find("stovebtn").GetComponent<tk2dButton>().enabled = false;
        // Scaling stovebtn to zero and stovebtn2 to one swaps the visible stove button, and the
        // button component is disabled first so it can't fire twice.
        GameObject.Find("stovebtn").transform.localScale=new Vector2(0.0f,0.0f);
        GameObject.Find("stovebtn2").transform.localScale = new Vector2(1.0f, 1.0f);
        GameObject.Find("fire").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f,1.0f);
        GameObject.Find("fire2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        // The bell at 0.63 s rings just after the pan starts moving at its 0.5 s delay, and the
        // pan lands at 1.7 s.
        Invoke("bellsound", 0.63f);
        // iTween sends the oncomplete message to oncompletetarget, so effect must be a method on
        // this GameObject even though it is private.
        iTween.MoveTo(GameObject.Find("frypan"), iTween.Hash("x", 0.5840125f, "y", 2.644439f, "delay", 0.5f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "oncomplete", "effect", "oncompletetarget", this.gameObject));
    }
    void effect()
    {
        // Only now can the pan be dragged; its ping-pong scale pulse loops until some other tween
        // stops it.
        GameObject.Find("frypan").AddComponent<Drag>();
        iTween.ScaleTo(GameObject.Find("frypan"), iTween.Hash("x", 0.85f, "y", 0.85f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
    }
    public void frypaneffect()
    {
        // Snaps the pan to a fixed spot in the scene, wherever it was dropped, before the oil
        // bottle comes in.
        GameObject.Find("frypan").transform.localPosition = new Vector2(0.7772887f, -0.5252904f);
        GameObject.Find("dropsound").GetComponent<AudioSource>().Play();
        Invoke("bellsound", 0.63f);
        iTween.MoveTo(GameObject.Find("oilbottle"), iTween.Hash("x", 1.585967f, "y", 2.884118f, "delay", 0.5f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "oncomplete", "oileffect", "oncompletetarget", this.gameObject));
    }
    void oileffect()
    {
        GameObject.Find("oilbottle").AddComponent<Drag>();
        iTween.ScaleTo(GameObject.Find("oilbottle"), iTween.Hash("x", 0.95f, "y", 0.95f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
    }
    public void oileffect2()
    {
        GameObject.Find("oilbottle").transform.localPosition = new Vector2(0.4238183f, 1.000207f);
        // Tipping the bottle 90 degrees after 0.5 s takes 0.8 s, and then oileffect3 starts the
        // pour.
        iTween.RotateTo(GameObject.Find("oilbottle"), iTween.Hash("z", 90.0f, "delay", 0.5f, "time", 0.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "oileffect3", "oncompletetarget", this.gameObject));
    }
    void oileffect3()
    {
        GameObject.Find("oilparticals").GetComponent<ParticleSystem>().Play();
        GameObject.Find("drop").GetComponent<AudioSource>().Play();
        // The oil layer grows from 1.4 s to 2.9 s, just before oileffect4 stops the pour at 3.0 s.
        iTween.ScaleTo(GameObject.Find("oillayer"), iTween.Hash("x", 1.2f, "y", 1.1f, "delay", 1.4f, "time", 1.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
        Invoke("oileffect4", 3.0f);

    }
    void oileffect4()
    {
        GameObject.Find("oilparticals").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("drop").GetComponent<AudioSource>().Stop();
        // oillayer2 is set at once to the same final size, 1.2 by 1.1, that oillayer tweened to.
        GameObject.Find("oillayer2").transform.localScale = new Vector2(1.2f, 1.1f);
        // Returns the bottle to upright after a 0.79 s pause, and oileffect5 then follows.
        iTween.RotateTo(GameObject.Find("oilbottle"), iTween.Hash("z", 0.0f, "delay", 0.79f, "time", 0.7f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "oileffect5", "oncompletetarget", this.gameObject));
    }
    void oileffect5()
    {
        task2();
        // easeInBack pulls the bottle back a little before it slides off to x 6.58.
        iTween.MoveTo(GameObject.Find("oilbottle"), iTween.Hash("x", 6.58f, "delay", 0.0f, "time", 0.5f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete","oileffect6", "oncompletetarget", this.gameObject));
    }
    void oileffect6()
    {
        GameObject.Find("smoke").GetComponent<ParticleSystem>().Play();
        Invoke("bellsound", 0.63f);
        // Only x is given, so the tray slides in horizontally and keeps its y.
        iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("x", 0.05f, "delay", 0.5f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none,"oncomplete","trayeffect","oncompletetarget",this.gameObject));
    }
    void trayeffect()
    {
        // Each ball b1 to b6 gets a ScaleBtnEffect once the tray has landed; the ball methods
        // below take over when one is dropped.
        GameObject.Find("b1").AddComponent<ScaleBtnEffect>();
        GameObject.Find("b2").AddComponent<ScaleBtnEffect>();
        GameObject.Find("b3").AddComponent<ScaleBtnEffect>();
        GameObject.Find("b4").AddComponent<ScaleBtnEffect>();
        GameObject.Find("b5").AddComponent<ScaleBtnEffect>();
        GameObject.Find("b6").AddComponent<ScaleBtnEffect>();
    }
    void ball1()
    {
        // Only ball1 starts the cooking sound; spooneffect3 stops it.
        GameObject.Find("cooksound").GetComponent<AudioSource>().Play();
        GameObject.Find("b1").GetComponent<tk2dButton>().enabled = false;
        // Stops any tween on b1 and resets its scale to 1 before the move, so the ball lands at
        // normal size. The target is local to its parent because islocal is true.
        iTween.Stop(GameObject.Find("b1"));
        GameObject.Find("b1").transform.localScale = new Vector2(1.0f, 1.0f);
        iTween.MoveTo(GameObject.Find("b1"), iTween.Hash("x", -1.239404f, "y", -3.181564f, "islocal", true, "delay", 0.1f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none));
        // Each ball method adds one and then checks, so the sixth drop, in any order, triggers the
        // next stage.
        ballcount++;
        ballcheck();
    }
    void ball2()
    {
        GameObject.Find("b2").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(GameObject.Find("b2"));
        GameObject.Find("b2").transform.localScale = new Vector2(1.0f, 1.0f);
        iTween.MoveTo(GameObject.Find("b2"), iTween.Hash("x", 0.1129395f, "y", -2.821564f, "islocal", true, "delay", 0.1f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none));
        ballcount++;
        ballcheck();
    }
    void ball3()
    {
        GameObject.Find("b3").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(GameObject.Find("b3"));
        GameObject.Find("b3").transform.localScale = new Vector2(1.0f, 1.0f);
        iTween.MoveTo(GameObject.Find("b3"), iTween.Hash("x", 0.1913935f, "y", -3.371564f, "islocal", true, "delay", 0.1f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none));
        ballcount++;
        ballcheck();
    }
    void ball4()
    {
        // ball4 and ball5 stop the tween before disabling the button, while the others do it the
        // other way round; both orders run within a single call.
        iTween.Stop(GameObject.Find("b4"));
        GameObject.Find("b4").transform.localScale = new Vector2(1.0f, 1.0f);
        GameObject.Find("b4").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("b4"), iTween.Hash("x", -0.5512702f, "y", -3.391564f, "islocal", true, "delay", 0.1f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none));
        ballcount++;
        ballcheck();
    }
    void ball5()
    {
        iTween.Stop(GameObject.Find("b5"));
        GameObject.Find("b5").transform.localScale = new Vector2(1.0f, 1.0f);
        GameObject.Find("b5").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("b5"), iTween.Hash("x", -0.5956941f, "y", -2.811564f, "islocal", true, "delay", 0.1f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none));
        ballcount++;
        ballcheck();
    }
    void ball6()
    {
        GameObject.Find("b6").GetComponent<tk2dButton>().enabled = false;
        iTween.Stop(GameObject.Find("b6"));
        GameObject.Find("b6").transform.localScale = new Vector2(1.0f,1.0f);
        iTween.MoveTo(GameObject.Find("b6"), iTween.Hash("x", 0.8002205f, "y", -3.141564f, "islocal", true, "delay", 0.1f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none));
        ballcount++;
        ballcheck();
    }
    void ballcheck()
    {
        // Exact equality: the stage fires once, when the count moves from 5 to 6.
        if (ballcount == 6)
        {
            task2();
            // Timeline from the sixth drop: the fading loop starts now, ball1 to ball6 show at 1.5
            // s, and the spoon stage begins at 6 s.
            StartCoroutine("ballcolor");
            Invoke("ballcolor2", 1.5f);
            Invoke("spooneffect", 6.0f);
        }
    }
    void ballcolor2()
    {
        // ball1 to ball6 are separate objects from b1 to b6; they turn fully opaque at once while
        // b1 to b6 fade.
        GameObject.Find("ball1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        GameObject.Find("ball2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        GameObject.Find("ball3").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        GameObject.Find("ball4").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        GameObject.Find("ball5").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        GameObject.Find("ball6").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    }
    IEnumerator ballcolor()
    {
        // Each pass waits 0.25 s and then lowers alpha.
        yield return new WaitForSeconds(0.25f);
        // b1 drops by 0.03. The other five each read b1's new alpha and subtract a further 0.03,
        // so from 1.0, b1 becomes 0.97 and b2 to b6 become 0.94.
        GameObject.Find("b1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f,GameObject.Find("b1").GetComponent<tk2dSprite>().color.a-0.03f);
        GameObject.Find("b2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, GameObject.Find("b1").GetComponent<tk2dSprite>().color.a - 0.03f);
        GameObject.Find("b3").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, GameObject.Find("b1").GetComponent<tk2dSprite>().color.a - 0.03f);
        GameObject.Find("b4").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, GameObject.Find("b1").GetComponent<tk2dSprite>().color.a - 0.03f);
        GameObject.Find("b5").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, GameObject.Find("b1").GetComponent<tk2dSprite>().color.a - 0.03f);
        GameObject.Find("b6").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f, GameObject.Find("b1").GetComponent<tk2dSprite>().color.a-0.03f);
        // Starting itself again by name makes the fade repeat every 0.25 s.
        StartCoroutine("ballcolor");

    }
    void spooneffect()
    {
        Invoke("bellsound", 0.63f);
        // The spoon arrives 0.5 s after the bell is scheduled (at 0.63 s) and settles 1.2 s later,
        // then spooneffect2 runs.
        iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("x", 1.64f, "delay", 0.5f, "time", 1.2f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none, "oncomplete", "spooneffect2", "oncompletetarget", this.gameObject));
    }
    void spooneffect2()
    {
        GameObject.Find("spoon").AddComponent<Drag>();
        GameObject.Find("spoon").AddComponent<ScaleBtnEffect>();
        // Turning on ball1's collider and pulsing its scale makes it the spoon's target.
        GameObject.Find("ball1").GetComponent<BoxCollider2D>().enabled = true;
        iTween.ScaleTo(GameObject.Find("ball1"), iTween.Hash("x", 0.75f, "y", 0.75f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
    }
    public void spooneffect3()
    {
        GameObject.Find("cooksound").GetComponent<AudioSource>().Stop();
        iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("x", -7.54f, "delay", 0.6f, "time", 0.6f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.none, "oncomplete", "spooneffect4", "oncompletetarget", this.gameObject));
        // Sorting order 100 draws the spoon above the other sprites while it leaves.
        GameObject.Find("spoon").GetComponent<tk2dSprite>().SortingOrder = 100;
    }
    void spooneffect4()
    {
        // The final cheer plays first; the next and back buttons appear one second later.
        task();
        Invoke("nextlevel",1.0f);
    }
    void nextlevel()
    {
        // Moves both navigation buttons to on-screen positions; until then they sit wherever the
        // scene placed them.
        GameObject.Find("next").transform.localPosition = new Vector3 (2.68f,-4.11f);
        GameObject.Find("back").transform.localPosition = new Vector3(-2.63f,-4.27f);
    }
    void next()
    {
        // Loads the next scene by build index, so scenes must be in adjacent order in the build
        // settings.
        Application.LoadLevel(Application.loadedLevel +1);
    }
    void back()
    {
        Application.LoadLevel(Application.loadedLevel - 1);
    }
    void task()
    {
        // The end-of-level cheer uses clap, welldone and a particle burst; task2 is the lighter
        // cheer used partway through.
        GameObject.Find("clap").GetComponent<AudioSource>().Play();
        GameObject.Find("welldone").GetComponent<AudioSource>().Play();
        GameObject.Find("toolparticles 1").GetComponent<ParticleSystem>().Play();
    }
    void task2()
    {
        // Called when the oil stage ends and when all six balls are in the pan.
        GameObject.Find("nice").GetComponent<AudioSource>().Play();
        GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
    }
    // Update is called once per frame
    void Update () {
	}
}
