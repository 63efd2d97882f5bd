/*
 * Runs the main menu's timed intro and its button actions. Start resets two GameManager flags,
 * sets the chip sprites bobbing forever, and drops in the title. A chain of Invoke calls and
 * string-named coroutines then brings in the play and rate buttons, and turns on the play button's
 * tk2dButton only after its tween has finished. playBTN and nextlevel switch to build scene 2.
 * loadingbar fills a 24-box bar and then loads the same scene.
 */
using System.Collections;
using UnityEngine;

public class MainMenu : MonoBehaviour {
    private void Start()
    {
        // Both values are reset every time this scene starts; test1 stays false until playBTN sets
        // it.
        GameManager.Instance.adCount = 0;
        GameManager.Instance.test1 = false;

        // With pingPong each chip sprite moves from its scene x to the given x and back, forever;
        // "time" is one leg, so chips1 takes 1.9s each way.
        iTween.MoveTo(GameObject.Find("chips1"), iTween.Hash("x", -1.56f, "delay", 0.0f, "time", 1.9f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("chips2"), iTween.Hash("x", -3.775106f, "delay", 0.1f, "time", 1.2f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("chips3"), iTween.Hash("x", 3.87f, "delay", 0.1f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("chips4"), iTween.Hash("x", 1.65f, "delay", 0.2f, "time", 1.8f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        // sounddelay plays bouncesound2 at 1.1s, while text1, which starts moving at 1.0s, is
        // still in its 0.5s bounce.
        StartCoroutine("sounddelay");

        iTween.MoveTo(GameObject.Find("text1"), iTween.Hash("x", -0.07f, "y", 1.53f, "delay", 1.0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none));
        // texteffect fires at 1.8s, after text1's tween has ended at 1.5s.
        Invoke("texteffect", 1.8f);
    }

    private void texteffect()
    {
        // texteffect runs at 1.8s after Start, and texteffect2 runs at 2.6s.
        GameObject.Find("text1").AddComponent<PlayButtonTween>();
        Invoke("texteffect2", 0.8f);
    }

    private void texteffect2()
    {
        StartCoroutine("sounddelay2");
        Invoke("aftereffect", 1.2f);
    }

    private void aftereffect()
    {
    }

    /// <summary>
    /// Plays bouncesound now and bouncesound2 1.1s later; the rate tween waits 1.6s and lasts 0.5s,
    /// so btnplay at 2.0s arrives just before rate lands at 2.1s.
    /// </summary>
    private void bounce()
    {
        GameObject.Find("bouncesound").GetComponent<AudioSource>().Play();
        StartCoroutine("sounddelay");
        iTween.MoveTo(GameObject.Find("rate"), iTween.Hash("x", 3.01f, "y", -2.099999f, "delay", 1.6f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));
        Invoke("btnplay", 2.0f);

    }

    /// <summary>
    /// Offsets from the start of this coroutine (2.6s after Start): playbtn moves at 0.4s,
    /// bouncesound1 plays at 0.5s, rate moves at 1.3s, and at 1.4s the bell plays and the buttons
    /// get their effects.
    /// </summary>
    IEnumerator sounddelay2()
    {
        yield return new WaitForSeconds(0.4f);
        iTween.MoveTo(GameObject.Find("playbtn"), iTween.Hash("x", 3.62f, "y", 1.44f, "delay", 0.0f, "time", 0.8f, "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.none));

        yield return new WaitForSeconds(0.1f);
        GameObject.Find("bouncesound1").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(0.8f);
        iTween.MoveTo(GameObject.Find("rate"), iTween.Hash("x", -3.68f, "y", 1.435f, "delay", 0.0f, "time", 0.8f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.none));

        yield return new WaitForSeconds(0.1f);
        GameObject.Find("bell2").GetComponent<AudioSource>().Play();
        GameObject.Find("playbtn").AddComponent<DownArrowEffect>();
        // The button is enabled at 1.4s, after playbtn's 0.8s tween (started at 0.4s) has ended at
        // 1.2s, so it only takes taps once it is in place.
        GameObject.Find("playbtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("rate").AddComponent<PlayButtonTween>();

    }

    IEnumerator sounddelay()
    {
        yield return new WaitForSeconds(1.1f);
        GameObject.Find("bouncesound2").GetComponent<AudioSource>().Play();

    }

    private void btnplay()
    {
        GameObject.Find("startbtn").AddComponent<PlayButtonTween>();
        GameObject.Find("more").AddComponent<PlayButtonTween>();
        GameObject.Find("startbtn").GetComponent<tk2dButton>().enabled = true;
    }

    private void playBTN()
    {
        // Both tk2dButton components are switched off before the 1.8s wait, so the buttons are no
        // longer live while the scene change is pending.
        GameObject.Find("playbtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("rate").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("letsplay").GetComponent<AudioSource>().Play();
        GameManager.Instance.test1 = true;
        // The delay leaves time for the letsplay sound before the scene is replaced.
        Invoke("nextlevel", 1.8f);
    }

    private void nextlevel()
    {
        // Loads by build index, not by scene name; nextlevel2 loads the same index.
        Application.LoadLevel(2);
    }

    private void ratebtnaction()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.daltalix.potato.chips.factory");
    }

    /// <summary>
    /// Shows 24 boxes one at a time: 23 waits of 0.35s and one of 0.2s before the last box, then a
    /// final 0.35s, so the scene loads 8.6s after this coroutine starts.
    /// </summary>
    IEnumerator loadingbar()
    {
        yield return new WaitForSeconds(0.35f);
        // The Vector2 converts to a Vector3 with z = 0, so the box's scale becomes (1, 1, 0).
        GameObject.Find("box1").transform.localScale = new Vector2(1, 1);

        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (1)").transform.localScale = new Vector2(1, 1);


        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (2)").transform.localScale = new Vector2(1, 1);


        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (3)").transform.localScale = new Vector2(1, 1);

        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (4)").transform.localScale = new Vector2(1, 1);


        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (5)").transform.localScale = new Vector2(1, 1);


        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (6)").transform.localScale = new Vector2(1, 1);


        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (7)").transform.localScale = new Vector2(1, 1);

        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (8)").transform.localScale = new Vector2(1, 1);


        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (9)").transform.localScale = new Vector2(1, 1);
        // This single gap is 0.2s, not 0.35s.
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("box1 (10)").transform.localScale = new Vector2(1, 1);

        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (11)").transform.localScale = new Vector2(1, 1);


        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (12)").transform.localScale = new Vector2(1, 1);


        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (13)").transform.localScale = new Vector2(1, 1);

        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (14)").transform.localScale = new Vector2(1, 1);


        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (15)").transform.localScale = new Vector2(1, 1);


        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (16)").transform.localScale = new Vector2(1, 1);

        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (17)").transform.localScale = new Vector2(1, 1);
        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (18)").transform.localScale = new Vector2(1, 1);


        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (19)").transform.localScale = new Vector2(1, 1);


        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (20)").transform.localScale = new Vector2(1, 1);

        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (21)").transform.localScale = new Vector2(1, 1);

        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (22)").transform.localScale = new Vector2(1, 1);


        yield return new WaitForSeconds(0.35f);
        GameObject.Find("box1 (23)").transform.localScale = new Vector2(1, 1);

        // The last box stays on screen for 0.35s before the scene change.
        yield return new WaitForSeconds(0.35f);

        nextlevel2();
        

    }

    private void nextlevel2()
    {
        Application.LoadLevel(2);
    }


    private void Update () {
	
	}


}
