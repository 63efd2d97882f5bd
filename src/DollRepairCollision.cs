/*
 * Counts repair steps by reacting to 2D trigger entries, with behaviour chosen by the loaded scene
 * index. In scene 5 it drops items into the basket and plays a mud-and-vanish sequence on cracks 1
 * to 3, reporting to Bedroom. In scene 8 it runs the same crack sequence on cracks 1 to 4 and
 * reports to Tvroom. In scene 7 it docks the screwdriver on numbered nails and reports to Stair.
 * One counter serves every branch in a scene, and each counted hit disables or destroys the
 * collider that caused it, so that hit counts once.
 */
using UnityEngine;

public class DollRepairCollision : MonoBehaviour
{
	/// <summary>
	/// Number of counted hits in the current scene. In scene 5 both basket items and cracks add to
	/// it, so the item threshold of 4 and the crack threshold of 3 are compared against the
	/// combined total.
	/// </summary>
	private int counter;
	void Start ()
	    {
		counter = 0;
		}
	
	/// <summary>
	/// Runs for every collider entering this object's trigger. In scenes 5 and 7 the tag is read
	/// through BoxCollider2D, so any object entering there needs one, or the lookup throws before
	/// the name checks.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
    {
		if(Application.loadedLevel == 5){
            // An item dropped in the basket is drawn at sorting order 6 and loses its Drag so it
            // cannot be picked up again. Its collider is disabled so a second entry does not count
            // twice.
            if(other.GetComponent<BoxCollider2D>().tag == "items")
			{
				other.GetComponent<tk2dSprite>().SortingOrder = 6;
				GameObject.Find("basketaudio").GetComponent<AudioSource>().Play();
				Destroy(other.GetComponent<Drag>());
				GameObject.Find("basketarrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				other.GetComponent<BoxCollider2D>().enabled = false;
				// Reparenting must come before the tween: with islocal true, the item moves to
				// (-0.006, -0.307) relative to the basket, shrunk to 0.65, with an easeInBack
				// overshoot over 0.6 seconds.
				other.gameObject.transform.parent = GameObject.Find("basket").transform;
				other.gameObject.transform.localScale = new Vector2(0.65f,0.65f);
				iTween.MoveTo(other.gameObject,iTween.Hash("x",-0.006f,"y",-0.307f,"time",0.6f,"islocal",true,"easetype", iTween.EaseType.easeInBack,"looptype", iTween.LoopType.none));
				counter++;
				// The fourth counted hit schedules next one second later, after the last item's
				// 0.6 second tween has finished.
				if(counter == 4)
				{
				   Invoke("next",1f);
			    }
		    }
			// The whitelayer collider is never disabled, so every entry restarts growing mudlayer
			// to full size after 0.2 seconds.
			if(other.transform.name == "whitelayer")
            {
				iTween.ScaleTo(GameObject.Find("mudlayer"),iTween.Hash("x",1f,"y",1f,"time",0.4f,"delay",0.2f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
			}
			// Destroying the crack's collider makes it fire once. Removing tool2's Drag and
			// disabling tool2cold's collider stop further dragging, and tool2 is parked at a fixed
			// spot for this crack.
			if(other.transform.name == "crack1")
            {
				Destroy(other.GetComponent<BoxCollider2D>());
				GameObject.Find("tool2cold").GetComponent<BoxCollider2D>().enabled = false;
				Destroy(GameObject.Find("tool2").GetComponent<Drag>());
				GameObject.Find("crack1arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				GameObject.Find("tool2").transform.localPosition = new Vector2(1.850701f,2.502991f);
				// Staged timeline, each step lasting 0.4 seconds: mudlayer shrinks from 0.3 s,
				// mud1 grows from 0.4 s and is full at 0.8 s, crack1 vanishes from 1.5 s, and mud1
				// shrinks away from 3.5 s, so the mud shows for about 2.7 seconds.
				iTween.ScaleTo(GameObject.Find("mudlayer"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",0.3f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("mud1"),iTween.Hash("x",1f,"y",1f,"time",0.4f,"delay",0.4f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("crack1"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",1.5f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("mud1"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",3.5f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				counter++;
				// If counter is 3 after this hit, Bedroom's tool2effect3 runs; at any other value,
				// tool2effect runs.
				if(counter == 3)
				{
				   GameObject.Find("Bedroom").GetComponent<Bedroom>().tool2effect3();
			    }
				else
                {
				   GameObject.Find("Bedroom").GetComponent<Bedroom>().tool2effect();
			    }
			}
            // Same sequence as crack1, using crack2's arrow, mud2 and a separate tool2 resting
            // position.
            if(other.transform.name == "crack2")
            {
				Destroy(other.GetComponent<BoxCollider2D>());
				GameObject.Find("tool2cold").GetComponent<BoxCollider2D>().enabled = false;
				Destroy(GameObject.Find("tool2").GetComponent<Drag>());
				GameObject.Find("crack2arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				GameObject.Find("tool2").transform.localPosition = new Vector2(-2.247f,-1.7947f);
				iTween.ScaleTo(GameObject.Find("mudlayer"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",0.3f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("mud2"),iTween.Hash("x",1f,"y",1f,"time",0.4f,"delay",0.4f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("crack2"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",1.5f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("mud2"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",3.5f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				counter++;
				if(counter == 3)
				{
				    GameObject.Find("Bedroom").GetComponent<Bedroom>().tool2effect3();
			    }
				else
				{
				    GameObject.Find("Bedroom").GetComponent<Bedroom>().tool2effect();
			    }
			}
			// Same sequence again, for crack3 and mud3.
			if(other.transform.name == "crack3")
            {
				Destroy(other.GetComponent<BoxCollider2D>());
				GameObject.Find("tool2cold").GetComponent<BoxCollider2D>().enabled = false;
				Destroy(GameObject.Find("tool2").GetComponent<Drag>());
				GameObject.Find("crack3arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				GameObject.Find("tool2").transform.localPosition = new Vector2(-0.075f,-1.096f);
				iTween.ScaleTo(GameObject.Find("mudlayer"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",0.3f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("mud3"),iTween.Hash("x",1f,"y",1f,"time",0.4f,"delay",0.4f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("crack3"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",1.5f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("mud3"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",3.5f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				counter++;
				if(counter == 3)
				{
				   GameObject.Find("Bedroom").GetComponent<Bedroom>().tool2effect3();
			    }
				else
                {
				   GameObject.Find("Bedroom").GetComponent<Bedroom>().tool2effect();
			    }
			}
		}
		if(Application.loadedLevel == 7){
			// Stair.screwdrivercheck is a static flag that picks between two nail passes. While it
			// is false, the nail is also hidden, naildrop moves onto it, and counter resets after
			// the sixth nail.
			if(Stair.screwdrivercheck == false)
			{
            // Disabling the nail's collider makes it count once, and screwcold's collider is
            // disabled in the same step.
            if(other.GetComponent<BoxCollider2D>().tag == "nail")
			{
				GameObject.Find("screwcold").GetComponent<BoxCollider2D>().enabled = false;
				other.GetComponent<BoxCollider2D>().enabled = false;
				other.GetComponent<MeshRenderer>().enabled = false;
				// The screwdriver docks at x 3.695427, with y chosen by the nail's nailnumber. A
				// number outside 1 to 6 leaves the screwdriver where it was.
				if(other.GetComponent<NailCheck>().nailnumber == 1)
				{
                    GameObject.Find("screwdriver").transform.localPosition = new Vector2(3.695427f,1.627684f);
			    }
                if(other.GetComponent<NailCheck>().nailnumber == 2)
				{
                    GameObject.Find("screwdriver").transform.localPosition = new Vector2(3.695427f,1.446916f);
			    }
                if(other.GetComponent<NailCheck>().nailnumber == 3)
				{
                    GameObject.Find("screwdriver").transform.localPosition = new Vector2(3.695427f,0.6274495f);
			    }
                if(other.GetComponent<NailCheck>().nailnumber == 4)
				{
                    GameObject.Find("screwdriver").transform.localPosition = new Vector2(3.695427f,0.4605801f);
			    }
                if(other.GetComponent<NailCheck>().nailnumber == 5)
				{
                    GameObject.Find("screwdriver").transform.localPosition = new Vector2(3.695427f,-0.3553903f);
			    }
                if(other.GetComponent<NailCheck>().nailnumber == 6)
				{
                    GameObject.Find("screwdriver").transform.localPosition = new Vector2(3.695427f,-0.5301992f);
			    }
				// Both tweens loop with pingPong, so the pulse to 1.1 scale and the shake keep
				// running after the hit; nothing in this method stops them.
				iTween.ScaleTo(GameObject.Find("screwdriver"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic,"looptype", iTween.LoopType.pingPong));
				iTween.ShakeScale(GameObject.Find("screwdriver"),iTween.Hash("x",0.03f,"y",0.03f,"time",0.4f,"easetype", iTween.EaseType.easeOutElastic,"looptype", iTween.LoopType.pingPong));
				// localPosition is relative to the parent, so naildrop lands on the nail only if
				// both share the same parent space.
				GameObject.Find("naildrop").transform.localPosition = other.transform.localPosition;
                // Zero scale hides the nail's first child. The nail needs at least one child, or
                // GetChild throws.
                other.transform.GetChild(0).gameObject.transform.localScale = new Vector2(0,0);
				Destroy(GameObject.Find("screwdriver").GetComponent<Drag>());
					counter++;
					// On the sixth nail, screwdrivereffect4 runs and counter returns to 0, so the
					// next pass counts nails 1 to 6 again. Earlier nails call screwdrivereffect2.
					if(counter == 6)
					{
						GameObject.Find("Stair").GetComponent<Stair>().screwdrivereffect4();
						counter = 0;
					}
					else
					{
						GameObject.Find("Stair").GetComponent<Stair>().screwdrivereffect2();
					}
		    }
		}
		else
		{
            // Second pass: the same docking and tweens as above, except the nail mesh stays
            // visible and naildrop is not moved.
            if(other.GetComponent<BoxCollider2D>().tag == "nail")
			{
				GameObject.Find("screwcold").GetComponent<BoxCollider2D>().enabled = false;
				other.GetComponent<BoxCollider2D>().enabled = false;
				if(other.GetComponent<NailCheck>().nailnumber == 1)
				{
                    GameObject.Find("screwdriver").transform.localPosition = new Vector2(3.695427f,1.627684f);
			    }
                if(other.GetComponent<NailCheck>().nailnumber == 2)
				{
                    GameObject.Find("screwdriver").transform.localPosition = new Vector2(3.695427f,1.446916f);
			    }
                if(other.GetComponent<NailCheck>().nailnumber == 3)
				{
                    GameObject.Find("screwdriver").transform.localPosition = new Vector2(3.695427f,0.6274495f);
			    }
                if(other.GetComponent<NailCheck>().nailnumber == 4)
				{
                    GameObject.Find("screwdriver").transform.localPosition = new Vector2(3.695427f,0.4605801f);
			    }
                if(other.GetComponent<NailCheck>().nailnumber == 5)
				{
                    GameObject.Find("screwdriver").transform.localPosition = new Vector2(3.695427f,-0.3553903f);
			    }
                if(other.GetComponent<NailCheck>().nailnumber == 6)
				{
                    GameObject.Find("screwdriver").transform.localPosition = new Vector2(3.695427f,-0.5301992f);
			    }
				iTween.ScaleTo(GameObject.Find("screwdriver"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic,"looptype", iTween.LoopType.pingPong));
				iTween.ShakeScale(GameObject.Find("screwdriver"),iTween.Hash("x",0.03f,"y",0.03f,"time",0.4f,"easetype", iTween.EaseType.easeOutElastic,"looptype", iTween.LoopType.pingPong));
                other.transform.GetChild(0).gameObject.transform.localScale = new Vector2(0,0);
				Destroy(GameObject.Find("screwdriver").GetComponent<Drag>());
					counter++;
					// counter is not reset here, so hits after the sixth reach 7 and beyond and
					// call screwdrivereffect2.
					if(counter == 6)
					{
						GameObject.Find("Stair").GetComponent<Stair>().screwdrivereffect4();
					}
					else
					{
						GameObject.Find("Stair").GetComponent<Stair>().screwdrivereffect2();
					}
		    }
		}
		}
		if(Application.loadedLevel == 8){
			if(other.transform.name == "whitelayer")
            {
				iTween.ScaleTo(GameObject.Find("mudlayer"),iTween.Hash("x",1f,"y",1f,"time",0.4f,"delay",0.2f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
			}
			// Same crack sequence as scene 5, reporting to Tvroom with a threshold of 4. Each of
			// crack1 to crack4 counts once, so whichever is hit last calls tool2effect3.
			if(other.transform.name == "crack1")
            {
				Destroy(other.GetComponent<BoxCollider2D>());
				GameObject.Find("tool2cold").GetComponent<BoxCollider2D>().enabled = false;
				Destroy(GameObject.Find("tool2").GetComponent<Drag>());
				GameObject.Find("crack1arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				GameObject.Find("tool2").transform.localPosition = new Vector2(4.350816f,2.429125f);
				iTween.ScaleTo(GameObject.Find("mudlayer"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",0.3f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("mud1"),iTween.Hash("x",1f,"y",1f,"time",0.4f,"delay",0.4f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("crack1"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",1.5f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("mud1"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",3.5f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				counter++;
				if(counter == 4)
				{
				   GameObject.Find("Tvroom").GetComponent<Tvroom>().tool2effect3();
			    }
				else
                {
				   GameObject.Find("Tvroom").GetComponent<Tvroom>().tool2effect();
			    }
			}
            if(other.transform.name == "crack2")
            {
				Destroy(other.GetComponent<BoxCollider2D>());
				GameObject.Find("tool2cold").GetComponent<BoxCollider2D>().enabled = false;
				Destroy(GameObject.Find("tool2").GetComponent<Drag>());
				GameObject.Find("crack2arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				GameObject.Find("tool2").transform.localPosition = new Vector2(0.213139f,0.8312147f);
				iTween.ScaleTo(GameObject.Find("mudlayer"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",0.3f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("mud2"),iTween.Hash("x",1f,"y",1f,"time",0.4f,"delay",0.4f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("crack2"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",1.5f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("mud2"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",3.5f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				counter++;
				if(counter == 4)
				{
				    GameObject.Find("Tvroom").GetComponent<Tvroom>().tool2effect3();
			    }
				else
				{
				    GameObject.Find("Tvroom").GetComponent<Tvroom>().tool2effect();
			    }
			}
			if(other.transform.name == "crack3")
            {
				Destroy(other.GetComponent<BoxCollider2D>());
				GameObject.Find("tool2cold").GetComponent<BoxCollider2D>().enabled = false;
				Destroy(GameObject.Find("tool2").GetComponent<Drag>());
				GameObject.Find("crack3arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				GameObject.Find("tool2").transform.localPosition = new Vector2(2.611295f,-1.072322f);
				iTween.ScaleTo(GameObject.Find("mudlayer"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",0.3f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				// mud3 grows to 2.1 here rather than 1, and mud4 below grows to 1.5; both then
				// shrink to 0 from 3.5 s.
				iTween.ScaleTo(GameObject.Find("mud3"),iTween.Hash("x",2.1f,"y",2.1f,"time",0.4f,"delay",0.4f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("crack3"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",1.5f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("mud3"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",3.5f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				counter++;
				if(counter == 4)
				{
				   GameObject.Find("Tvroom").GetComponent<Tvroom>().tool2effect3();
			    }
				else
                {
				   GameObject.Find("Tvroom").GetComponent<Tvroom>().tool2effect();
			    }
			}
			if(other.transform.name == "crack4")
            {
				Destroy(other.GetComponent<BoxCollider2D>());
				GameObject.Find("tool2cold").GetComponent<BoxCollider2D>().enabled = false;
				Destroy(GameObject.Find("tool2").GetComponent<Drag>());
				GameObject.Find("crack4arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				GameObject.Find("tool2").transform.localPosition = new Vector2(-0.8078499f,-0.8323578f);
				iTween.ScaleTo(GameObject.Find("mudlayer"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",0.3f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("mud4"),iTween.Hash("x",1.5f,"y",1.5f,"time",0.4f,"delay",0.4f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("crack4"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",1.5f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				iTween.ScaleTo(GameObject.Find("mud4"),iTween.Hash("x",0f,"y",0f,"time",0.4f,"delay",3.5f,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.none));
				counter++;
				if(counter == 4)
				{
				    GameObject.Find("Tvroom").GetComponent<Tvroom>().tool2effect3();
			    }
				else
				{
				    GameObject.Find("Tvroom").GetComponent<Tvroom>().tool2effect();
			    }
			}
		}
	}
	/// <summary>
	/// Called one second after the fourth counted hit in scene 5, and acts only if scene 5 is still
	/// loaded.
	/// </summary>
	private void next()
	{
		if(Application.loadedLevel == 5)
		{
		    GameObject.Find("Bedroom").GetComponent<Bedroom>().basketeffect2();
		}
	}
	void Update ()
	    {
	}
}
