/*
 * Drives several drag-and-drop scenes from this object's 2D physics callbacks, branching on the
 * build index in Application.loadedLevel. In level 5 a trigger from branch1, branch2 or branch3
 * hides the matching arrow, takes the Drag component off the axe and calls the matching
 * SculptureScene effect. In levels 2 and 3 each dropped object tagged items is stripped of Drag
 * and its collider, counted in toolcounter and placed in the trolley or fridge. In level 6 a ball
 * moves onto the spoon, and wood pieces are counted in any level. Counter thresholds call into
 * MarketScene, CheeseCutting or storyScene2, and some steps chain through methods named by string.
 */
using UnityEngine;

public class CollisionScript2 : MonoBehaviour
{
	bool isGerm1Remove;
	bool isGerm2Remove;
	bool isGerm3Remove;
	bool isGerm4Remove;
	bool isGerm5Remove;
	bool count1;
	bool count2;
	bool count3;
	bool count4;
	bool count5;
	bool count6;
	bool count7;
	bool count8;
	bool count9;
	bool count10;
	bool count11;
	bool count12;
	bool count13;
	bool check1;
	bool check2;
	bool check3;
	bool check4;
	bool check5;
	bool food1,food2,spray1,spray2,spray3,spray4,spray5,spray6,spray7,spray8,spray9;
	/// <summary>
	/// Set in Start but never read; nor are the bool fields above.
	/// </summary>
	int speed;
	/// <summary>
	/// Shared by the level 2 and level 3 item paths; Start sets it to 0, so each new start of the
	/// component begins the count again.
	/// </summary>
	int toolcounter;
	/// <summary>
	/// Raised once per wood piece, in whichever level is loaded; checker2 tests it.
	/// </summary>
	int woodcounter;
	int axecounter1;
	int axecounter2;
	int axecounter3;

	void Start ()
	{
		count1=false;
		count2=false;
		count3=false;
		count4=false;
		count5=false;
		count6=false;
		count7=false;
		count8=false;
		count9=false;
		count10=false;
		count11=false;
		count12=false;
		count13=false;
		spray1=false;
		spray2=false;
		spray3=false;
		spray4=false;
		spray5=false;
		spray6=false;
		spray7=false;
		spray8=false;
		spray9=false;

		food2=false;
		food1=false;
		speed=3500;
		toolcounter=0;
		woodcounter=0;
		axecounter1=0;
		axecounter2=0;
		axecounter3=0;
	}
	/// <summary>
	/// Fires when this object's collider and another touch with at least one set as a trigger; only
	/// level 5 reacts. Each branch destroys its own BoxCollider2D so it cannot trigger twice, and
	/// each removes the axe's Drag component.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other)
	{
			Debug.Log("Trigger "+other.gameObject.name);
				if (Application.loadedLevel == 5) {
						// Names are offset by one: branch1 pairs with arrow2 and axeeffect2,
						// branch2 with arrow3 and axeeffect3, branch3 with arrow4 and axeeffect4.
						if (other.gameObject.name == "branch1") {
								// Alpha 0 hides the arrow while leaving it active, so
								// GameObject.Find, which skips inactive objects, can still locate
								// it.
								GameObject.Find ("arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
								Destroy (GameObject.Find ("axe").GetComponent<Drag> ());
								Destroy (GameObject.Find ("branch1").GetComponent<BoxCollider2D> ());
								GameObject.Find ("SculptureScene").GetComponent<SculptureScene> ().axeeffect2 ();
						}
						if (other.gameObject.name == "branch2") {
								GameObject.Find ("arrow3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
								Destroy (GameObject.Find ("axe").GetComponent<Drag> ());
								Destroy (GameObject.Find ("branch2").GetComponent<BoxCollider2D> ());
								GameObject.Find ("SculptureScene").GetComponent<SculptureScene> ().axeeffect3 ();
						}

						if (other.gameObject.name == "branch3") {
								GameObject.Find ("arrow4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
								Destroy (GameObject.Find ("axe").GetComponent<Drag> ());
								Destroy (GameObject.Find ("branch3").GetComponent<BoxCollider2D> ());
								GameObject.Find ("SculptureScene").GetComponent<SculptureScene> ().axeeffect4 ();
						}
				
				}


		
	}
	/// <summary>
	/// Reached by name as the oncomplete of the third trolley item's tween. Moves bg2 to x = 0 over
	/// 10 seconds at constant speed while girl's animation plays, then calls animationgirl2 on this
	/// object when the move ends; renaming either method breaks the string callbacks.
	/// </summary>
	void animationgirl()
	{
		iTween.MoveTo(GameObject.Find("bg2"),iTween.Hash("x",0f,"time",10f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","animationgirl2","oncompletetarget",gameObject)); 
		GameObject.Find("girl").GetComponent<tk2dSpriteAnimator>().Play();
		
	}
	/// <summary>
	/// Stops the girl animation once bg2 arrives and makes five more items draggable and pulsing.
	/// Three items are already counted when it runs, so these five, if tagged items, can bring
	/// toolcounter to the 8 that checker waits for.
	/// </summary>
	void animationgirl2()
	{
		GameObject.Find("girl").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("arrow").AddComponent<LeftArrowEffect>();
			GameObject.Find("sause4").AddComponent<Drag>();
			GameObject.Find("bottle4").AddComponent<Drag>();
			GameObject.Find("cheese1").AddComponent<Drag>();
			GameObject.Find("cabage2").AddComponent<Drag>();
			GameObject.Find("meat3").AddComponent<Drag>();

			GameObject.Find("sause4").AddComponent<ScaleBtnEffect>();
			GameObject.Find("bottle4").AddComponent<ScaleBtnEffect>();
			GameObject.Find("cheese1").AddComponent<ScaleBtnEffect>();
			GameObject.Find("cabage2").AddComponent<ScaleBtnEffect>();
			GameObject.Find("meat3").AddComponent<ScaleBtnEffect>();
	}
	/// <summary>
	/// Calls cheesefinal only when toolcounter is exactly 4. Its caller runs it after every level 3
	/// collision, not only item drops, so any later collision while the count is still 4 calls
	/// cheesefinal again.
	/// </summary>
	void cheesechecker()
	{
		if(toolcounter==4)
		{
			GameObject.Find("CheeseCutting").GetComponent<CheeseCutting>().cheesefinal();
		}
	}
	/// <summary>
	/// Run through Invoke by its string name 0.8 seconds after each fridge drop, so the name must
	/// stay as it is.
	/// </summary>
	void cheese()
	{
		GameObject.Find("CheeseCutting").GetComponent<CheeseCutting>().cheese2();
	}
	/// <summary>
	/// Called after each trolley drop; only the eighth, with toolcounter exactly 8, reaches
	/// itemeffect, and later drops skip it because the counter has passed 8.
	/// </summary>
	void checker()
	{
		if(toolcounter==8)
		{
	
			GameObject.Find("marketScene").GetComponent<MarketScene>().itemeffect();
		}
	}

	/// <summary>
	/// Called after each wood piece dropped; the fifth brings storyScene2's woodeffect.
	/// </summary>
	void checker2()
	{
		if(woodcounter==5)
		{
			
			GameObject.Find("storyScene2").GetComponent<storyScene2>().woodeffect();
		}
	}
	/// <summary>
	/// Fires for non-trigger contacts. The level checks are separate ifs, not else-ifs, and the
	/// wood check sits outside them, so it runs in every level.
	/// </summary>
	void OnCollisionEnter2D (Collision2D other) {
		Debug.Log("Trigger "+other.gameObject.name);
		if(Application.loadedLevel==2)
		{
				Debug.Log("heheh");
			if(other.gameObject.tag == "items")
			{
				Debug.Log("heheh");
				// Removing Drag and the collider first means the item can't be picked up again or
				// raise another collision, so each item is counted once.
				Destroy(other.gameObject.GetComponent<Drag>());
				Destroy(other.gameObject.GetComponent<BoxCollider2D>());
				GameObject.Find("dropsound").GetComponent<AudioSource>().Play();
				// Incremented before the case checks, so the first item matches toolcounter == 1;
				// from the ninth on no case matches and the item stays where it landed, though the
				// drop sound still plays.
				toolcounter++;
				if(toolcounter==1) {

					// Each case sends the item to its own slot x with a fixed y of -3.398567 in
					// 0.3 seconds; for example the second item goes to x 0.7650547. Counts 1 and 6
					// share x 0.4350547, and 5 and 7 share 0.6505469.
					iTween.MoveTo(other.gameObject, iTween.Hash("x",0.4350547f,
																"y",-3.398567f,
																"delay", 0f,
																"time",.3f,
																										
															"easetype", iTween.EaseType.easeInBack,
															"looptype", iTween.LoopType.none));
				
	
								// A Vector2 converts to a Vector3 with z set to 0, so the z scale
								// becomes 0 here.
								other.gameObject.transform.localScale = new Vector2 (0.7f,0.7f);

						// The item must carry a tk2dSprite, since a missing one makes GetComponent
						// return null and the .transform access throw. Parenting to trolly makes
						// the item move with it.
						other.gameObject.GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("trolly").transform;
								GameObject.Find ("arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				
				}	 
				
				if(toolcounter==2) {
				
						iTween.MoveTo(other.gameObject, iTween.Hash("x",0.7650547f,
																		"y",-3.398567f,
																		"delay", 0f,
																		"time",.3f,
																										
															"easetype", iTween.EaseType.easeInBack,
															"looptype", iTween.LoopType.none));
				
								other.gameObject.transform.localScale = new Vector2 (0.7f,0.7f);

						other.gameObject.GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("trolly").transform;
						GameObject.Find("arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				}	
				if(toolcounter==3) {
				
						// Only the third item's tween names a callback: when it lands, iTween
						// calls animationgirl on this object by name.
						iTween.MoveTo(other.gameObject, iTween.Hash("x",0.6350547f,
																		"y",-3.398567f,
																		"delay", 0f,
																		"time",.3f,
																										
															"easetype", iTween.EaseType.easeInBack,
															"looptype", iTween.LoopType.none,
															"oncomplete","animationgirl",
															"oncompletetarget",this.gameObject));
			
								other.gameObject.transform.localScale = new Vector2 (0.7f,0.7f);

						other.gameObject.GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("trolly").transform;
						GameObject.Find("arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
						// Stops every iTween on the arrow, including any looping motion;
						// animationgirl2 later adds a LeftArrowEffect, which starts a fresh loop
						// from the arrow's position at that time.
						iTween.Stop(GameObject.Find("arrow"));
				}		
				
				if(toolcounter==4) {
				
						iTween.MoveTo(other.gameObject, iTween.Hash("x",0.5350547f,
																		"y",-3.398567f,
																		"delay", 0f,
																		"time",.3f,
																										
															"easetype", iTween.EaseType.easeInBack,
															"looptype", iTween.LoopType.none));
				
								other.gameObject.transform.localScale = new Vector2 (0.7f,0.7f);

						other.gameObject.GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("trolly").transform;
						GameObject.Find("arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				}

				if(toolcounter==5) {
				
						iTween.MoveTo(other.gameObject, iTween.Hash("x",0.6505469f,
																		"y",-3.398567f,
																		"delay", 0f,
																		"time",.3f,
																										
															"easetype", iTween.EaseType.easeInBack,
															"looptype", iTween.LoopType.none));
				
								other.gameObject.transform.localScale = new Vector2 (0.7f,0.7f);

						other.gameObject.GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("trolly").transform;
						GameObject.Find("arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				}
				
				if(toolcounter==6) {

						iTween.MoveTo(other.gameObject, iTween.Hash("x",0.4350547f,
																		"y",-3.398567f,
																		"delay", 0f,
																		"time",.3f,
																										
															"easetype", iTween.EaseType.easeInBack,
															"looptype", iTween.LoopType.none));
				
								other.gameObject.transform.localScale = new Vector2 (0.7f,0.7f);

						other.gameObject.GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("trolly").transform;
						GameObject.Find("arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				}

				if(toolcounter==7) {
				
						iTween.MoveTo(other.gameObject, iTween.Hash("x",0.6505469f,
																		"y",-3.398567f,
																		"delay", 0f,
																		"time",.3f,
																										
															"easetype", iTween.EaseType.easeInBack,
															"looptype", iTween.LoopType.none));
				
								other.gameObject.transform.localScale = new Vector2 (0.7f,0.7f);

						other.gameObject.GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("trolly").transform;
						GameObject.Find("arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				}

				if(toolcounter==8) {
				
						iTween.MoveTo(other.gameObject, iTween.Hash("x",0.5505470f,
																		"y",-3.398567f,
																		"delay", 0f,
																		"time",.3f,
																										
															"easetype", iTween.EaseType.easeInBack,
															"looptype", iTween.LoopType.none));
				
								other.gameObject.transform.localScale = new Vector2 (0.7f,0.7f);

						other.gameObject.GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("trolly").transform;
						GameObject.Find("arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				}
				checker();
			}	

		}
		// storyScene2's wood: each of wood1 to wood5 counts once, as the trolley's items do.
		if(other.gameObject.name=="wood1"||other.gameObject.name=="wood2"||other.gameObject.name=="wood3"||other.gameObject.name=="wood4"||other.gameObject.name=="wood5")
		{
			Destroy(other.gameObject.GetComponent<Drag>());
			Destroy(other.gameObject.GetComponent<BoxCollider2D>());
			woodcounter++;
			checker2();
		}
		// The fridge path reuses toolcounter, but here a count above 4 leaves the item stripped
		// and visible, without touching the model or GameManager.
		if(Application.loadedLevel==3)
		{
				Debug.Log("heheh");
			if(other.gameObject.tag == "items")
			{
				Debug.Log("heheh");
				// Disabled again on every item drop; nothing in this handler turns coldy's
				// collider back on.
				GameObject.Find("coldy").GetComponent<BoxCollider2D>().enabled=false;
				Destroy(other.gameObject.GetComponent<Drag>());
				Destroy(other.gameObject.GetComponent<BoxCollider2D>());
				GameObject.Find("dropsound").GetComponent<AudioSource>().Play();
				toolcounter++;
				if(toolcounter==1) {

						
				
								// Scale 0 hides the item in place instead of destroying it, so the
								// object stays in the scene with its remaining components.
								other.gameObject.transform.localScale = new Vector2 (0,0);
				
								GameObject.Find ("arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
								GameObject.Find ("model").transform.localScale = new Vector2 (0.4f, 0.4f);
						// Adds one per fridge drop to the app-wide GameManager, so the total
						// outlives this scene; after four drops it has grown by 4.
						GameManager.Instance.frigdecheck+=1;
							// Delays cheese by 0.8 seconds; the pending call is dropped if this
							// component is destroyed first.
							Invoke("cheese",0.8f);
				}	 
				
				if(toolcounter==2) {
				
						
								other.gameObject.transform.localScale = new Vector2 (0,0);
								GameObject.Find ("arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				  				GameObject.Find ("model").transform.localScale = new Vector2 (0.4f, 0.4f);
						GameManager.Instance.frigdecheck+=1;
							Invoke("cheese",0.8f);
						

				}	
				if(toolcounter==3) {

						
								other.gameObject.transform.localScale = new Vector2 (0,0);
								GameObject.Find ("arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				      			GameObject.Find ("model").transform.localScale = new Vector2 (0.4f, 0.4f);
						GameManager.Instance.frigdecheck+=1;
					    Invoke("cheese",0.8f);
				
				}		
				
				if(toolcounter==4) {

						
								other.gameObject.transform.localScale = new Vector2 (0,0);
								GameObject.Find ("arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				       			GameObject.Find ("model").transform.localScale = new Vector2 (0.4f, 0.4f);
						GameManager.Instance.frigdecheck+=1;
					    Invoke("cheese",0.8f);
				}
			}	
			cheesechecker();
	
		}
		// Each ball case repeats the same steps for its named ball, turning the cold collider off
		// and traycolder's collider on.
		if(Application.loadedLevel==6)
		{
			if(other.gameObject.name=="ball1")
			{
				GameObject.Find("cold").GetComponent<BoxCollider2D>().enabled=false;
					// Stopping the ball's tweens first keeps a running tween from competing with
					// the move below.
					iTween.Stop(GameObject.Find("ball1"));
					GameObject.Find("ball1").transform.localScale=new Vector2(0.8f,0.8f);
					// Reparenting happens before the move because the move uses islocal, so x
					// -0.3529403 and y -0.6443057 are measured from the spoon.
					GameObject.Find("ball1").GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("spoon").transform;
					iTween.MoveTo(GameObject.Find("ball1"), iTween.Hash("x", -0.3529403f, "y", -0.6443057f,"time",0.5f, "islocal", true, "easeType", iTween.EaseType.linear));
				GameObject.Find("traycolder").GetComponent<BoxCollider2D>().enabled=true;

			}
			if(other.gameObject.name=="ball2")
			{
				GameObject.Find("cold").GetComponent<BoxCollider2D>().enabled=false;
				iTween.Stop(GameObject.Find("ball2"));
				GameObject.Find("ball2").transform.localScale=new Vector2(0.8f,0.8f);
					GameObject.Find("ball2").GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("spoon").transform;
					iTween.MoveTo(GameObject.Find("ball2"), iTween.Hash("x", -0.3529403f, "y", -0.6443057f,"time",0.5f, "islocal", true, "easeType", iTween.EaseType.linear));
				GameObject.Find("traycolder").GetComponent<BoxCollider2D>().enabled=true;
			}
			if(other.gameObject.name=="ball3")
			{
				GameObject.Find("cold").GetComponent<BoxCollider2D>().enabled=false;
					iTween.Stop(GameObject.Find("ball3"));
					GameObject.Find("ball3").transform.localScale=new Vector2(0.8f,0.8f);
					GameObject.Find("ball3").GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("spoon").transform;
					iTween.MoveTo(GameObject.Find("ball3"), iTween.Hash("x", -0.3529403f, "y", -0.6443057f,"time",0.5f, "islocal", true, "easeType", iTween.EaseType.linear));
				GameObject.Find("traycolder").GetComponent<BoxCollider2D>().enabled=true;
			}
			if(other.gameObject.name=="ball4")
			{
				GameObject.Find("cold").GetComponent<BoxCollider2D>().enabled=false;
					iTween.Stop(GameObject.Find("ball4"));
					GameObject.Find("ball4").transform.localScale=new Vector2(0.8f,0.8f);
					GameObject.Find("ball4").GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("spoon").transform;
					iTween.MoveTo(GameObject.Find("ball4"), iTween.Hash("x", -0.3529403f, "y", -0.6443057f,"time",0.5f, "islocal", true, "easeType", iTween.EaseType.linear));
				GameObject.Find("traycolder").GetComponent<BoxCollider2D>().enabled=true;
			}
			if(other.gameObject.name=="ball5")
			{
				GameObject.Find("cold").GetComponent<BoxCollider2D>().enabled=false;
					iTween.Stop(GameObject.Find("ball5"));
					GameObject.Find("ball5").transform.localScale=new Vector2(0.8f,0.8f);
					GameObject.Find("ball5").GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("spoon").transform;
					iTween.MoveTo(GameObject.Find("ball5"), iTween.Hash("x", -0.3529403f, "y", -0.6443057f,"time",0.5f, "islocal", true, "easeType", iTween.EaseType.linear));
				GameObject.Find("traycolder").GetComponent<BoxCollider2D>().enabled=true;
			}
			if(other.gameObject.name=="ball6")
			{
				GameObject.Find("cold").GetComponent<BoxCollider2D>().enabled=false;
					iTween.Stop(GameObject.Find("ball6"));
					GameObject.Find("ball6").transform.localScale=new Vector2(0.8f,0.8f);
					GameObject.Find("ball6").GetComponent<tk2dSprite> ().transform.parent = GameObject.Find ("spoon").transform;
					iTween.MoveTo(GameObject.Find("ball6"), iTween.Hash("x", -0.3529403f, "y", -0.6443057f,"time",0.5f, "islocal", true, "easeType", iTween.EaseType.linear));
				GameObject.Find("traycolder").GetComponent<BoxCollider2D>().enabled=true;
			}

		}
	

	}
	 void Update () {
	
	}
}
