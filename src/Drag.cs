/*
 * Makes a sprite follow the pointer while it is pressed and puts it back where it was picked up on
 * release, with puzzle steps for each scene chosen by the build index in Application.loadedLevel.
 * OnMouseDown records the grab offset and the return position, shows the scene's hint arrow, stops
 * the item's iTween pulse and raises its sorting order. OnMouseDrag moves the object and tests its
 * intended position against the Renderer bounds of named target objects. A hit either fades sprite
 * layers a little on each drag frame or hands off to a scene controller (StoryScn, Bedroom,
 * Toyroom, Robot6, Potato6, Potato7); each target except the broom's zones ends by destroying the
 * item's Drag component. OnMouseUp restores the position, hides the arrow and restarts the pulse,
 * and every scene object is looked up by name with GameObject.Find, so those names must exist and
 * be active in the loaded scene.
 */
using UnityEngine;
using System;

/// <summary>
/// BoxCollider2D is required because Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to
/// objects whose collider is under the pointer; Unity adds one when this component is added in the
/// editor.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag : MonoBehaviour {

    /// <summary>点击时触发的函数 </summary>
    public event Action ActionDownEvent;
    /// <summary>拿起时触发的函数 </summary>
    public event Action ActionMoveEvent;
    /// <summary>放开时触发的函数 </summary>
    public event Action ActionUpEvent;

    /// <summary>
    /// Passed as the depth to Camera.ScreenToWorldPoint in both OnMouseDown and OnMouseDrag.
    /// Nothing in this class assigns it, so its z stays 0 and both conversions use the same depth,
    /// which keeps offset consistent between press and drag.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Vector from the pointer's world point to the object's position, taken at press. Adding it
    /// back in OnMouseDrag keeps the grabbed spot under the pointer instead of snapping the pivot
    /// to it. For example, an object at x 2, y 1 and a pointer at x 1.5, y 1.2 give an offset of
    /// 0.5, -0.2; moving the pointer to 3, 3 then places the object at 3.5, 2.8.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Position the object had when pressed; OnMouseUp moves the object back to it. It is static,
    /// so all Drag instances share one slot holding the position of whichever object was pressed
    /// last; a press, its drags and its release use the same value as long as no other Drag object
    /// is pressed in between.
    /// </summary>
    public static Vector2 setPosOnUP;


    void Start()
    {
        
        // Input.multiTouchEnabled is a global setting, so every Drag instance sets the same value;
        // with it off the device reports a single touch, so touches cannot press two Drag objects
        // at once.
        Input.multiTouchEnabled = false;
    }

    /// <summary>
    /// Runs once when the pointer presses this object's collider, before any OnMouseDrag of the
    /// same press. It prepares offset and setPosOnUP for the drag and release handlers, then undoes
    /// the idle cues that OnMouseUp sets up: the hint arrow, left at alpha 0, is made opaque, and
    /// the looping 1.1 pulse is stopped with the scale put back to 1.
    /// </summary>
    void OnMouseDown()
    {

        // The pointer is read from Input.mousePosition and converted at the same depth as in
        // OnMouseDrag, so the subtraction yields a pure grab offset that cancels out when added
        // back later.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x , Input.mousePosition.y , screenPoint.z));

       
        // Stored before any scene branch so every scene returns the object here on release. Items
        // that reach a target lose their Drag component, so OnMouseUp no longer runs for them and
        // they are not moved back.
        setPosOnUP = gameObject.transform.position;
        // Press sound; an object named funnysound2 with an AudioSource must exist in every scene
        // that uses Drag, since GameObject.Find returns null otherwise and the chained
        // GetComponent call throws before anything below runs, including ActionDownEvent.
        GameObject.Find("funnysound2").GetComponent<AudioSource>().Play();
		// Only the build indices tested here have press behaviour; any other index goes straight
		// to ActionDownEvent.
		if (Application.loadedLevel == 2) 
		{
			if ( transform.name == "picker" ) 
			{
                // The picker's hint arrow is shown only while GameManager.Instance.test1 is not
                // true; the pulse is stopped either way.
                if (GameManager.Instance.test1 != true)
                {
                    GameObject.Find("pickerarrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                }
				// iTween.Stop removes the looping ScaleTo started in OnMouseUp, and the scale is
				// reset because stopping a tween leaves it wherever it was, anywhere between the
				// start scale and 1.1.
				iTween.Stop (GameObject.Find ("picker"));
				GameObject.Find ("picker").transform.localScale = new Vector3 (1f, 1f, 1f);
			}
		}
		// The sorting order is raised to 100 for every dragged object in this scene so it draws
		// above the rest, while the arrow and pulse reset apply only to objects tagged items.
		// OnMouseUp puts the order back to 10.
		if (Application.loadedLevel == 3) 
		{
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 100;
			if (transform.tag == "items") 
			{
				GameObject.Find ("truckarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				iTween.Stop (gameObject);
				gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);
			}
		}
		// Same pattern as the branch above with toolarrow as the hint; the order goes back to 10
		// on release, and a drop on the target also sets it to 10.
		if (Application.loadedLevel == 8) 
		{
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 100;
			if (transform.tag == "items") 
			{
				GameObject.Find ("toolarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				iTween.Stop (gameObject);
				gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);
			}
		}
		// Only oilbottle and lighter react here, each with its own arrow, and only they are lifted
		// to order 100; OnMouseUp sets the order to 20 for any object in this scene.
		if (Application.loadedLevel == 9) 
		{
			if (transform.name == "oilbottle") 
			{
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 100;
				GameObject.Find ("oilarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				iTween.Stop (GameObject.Find ("oilbottle"));
				GameObject.Find ("oilbottle").transform.localScale = new Vector3 (1f, 1f, 1f);
			}
			if(transform.name=="lighter")
			{
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 100;
				GameObject.Find ("lighterarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				iTween.Stop (GameObject.Find ("lighter"));
				GameObject.Find ("lighter").transform.localScale = new Vector3 (1f, 1f, 1f);
			}
		}
		// Same pattern with boxarrow as the hint; the order drops to 8 on release.
		if (Application.loadedLevel == 12) 
		{
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 100;
			if (transform.tag == "items") 
			{
				GameObject.Find ("boxarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				iTween.Stop (gameObject);
				gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);
			}
		}
        // Raised after the scene handling, so subscribers see the object already lifted with its
        // arrow shown; the null check skips the call when nothing has subscribed.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

    }
		
    /// <summary>
    /// Runs every frame while the press that began on this object is held, even if the pointer
    /// leaves the collider. Each call moves the object and then tests the scene's target zones, so
    /// the fade steps below are counted in drag frames: a pointer held still inside a zone still
    /// advances them.
    /// </summary>
    void OnMouseDrag()
    {
         
        // Same depth as in OnMouseDown, so adding offset reproduces the press-time relation
        // between pointer and object.
        Vector3 newPosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        // _endPos is the intended position; every target test below uses it rather than the
        // transform, which matters in the bag scene where the transform's y is pinned.
        Vector3 _endPos = Camera.main.ScreenToWorldPoint(newPosition) + offset;
		// In scene 16 only the object named bag moves, and only horizontally; any other Drag
		// object there stays put because the general move in the else branch is skipped.
		if (Application.loadedLevel == 16) 
		{
			if (transform.name == "bag") 
			{
				// y is fixed at -2.273 so the bag slides along one line while x follows the
				// pointer plus offset.
				GameObject.Find ("bag").transform.position = new Vector2 (_endPos.x , -2.273f);

			}
		}
		else
        {
			// Moves the object on all three axes; z works out to the object's own z again while
			// the camera does not move, because press and drag convert at the same depth.
			gameObject.transform.position = _endPos;
			}

        // Napkin step: while inside rect, each frame fades tear1 and tear2 until tear1 is nearly
        // clear, then finishes the step and hands off to StoryScn.
        if (Application.loadedLevel == 1) {
            if ( transform.name == "napkin") 
			{

				// Target zones throughout this method are tested the same way: the four nested
				// checks pass only when _endPos lies strictly inside the x and y extent of a named
				// object's Renderer bounds, with z ignored, so a point exactly on an edge does not
				// count.
				if (_endPos.x > GameObject.Find("rect").GetComponent<Renderer>().bounds.min.x) {
					if (_endPos.x < GameObject.Find ("rect").GetComponent<Renderer> ().bounds.max.x) {
						if (_endPos.y > GameObject.Find ("rect").GetComponent<Renderer> ().bounds.min.y) {
							if (_endPos.y < GameObject.Find ("rect").GetComponent<Renderer> ().bounds.max.y) {
								// The hint arrow is hidden by setting its alpha to 0 rather than
								// deactivating it, so GameObject.Find can still locate it on later
								// presses.
								GameObject.Find ("arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								// Only tear1's alpha decides the branch; tear2 is lowered by the
								// same 0.003 per frame and zeroed along with it. Starting from
								// alpha 1, tear1 needs (1 - 0.1) / 0.003 = 300 drag frames inside
								// rect before the else branch runs, give or take one for float
								// rounding.
								if (GameObject.Find ("tear1").GetComponent<tk2dSprite> ().color.a > 0.1f) {
									GameObject.Find ("tear1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, GameObject.Find ("tear1").GetComponent<tk2dSprite> ().color.a - 0.003f);
									GameObject.Find ("tear2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, GameObject.Find ("tear2").GetComponent<tk2dSprite> ().color.a - 0.003f);
								} 
								else if (GameObject.Find ("tear1").GetComponent<tk2dSprite> ().color.a <= 0.1f) {
									// Both tears are set to exactly 0, since the fade stops at
									// about 0.1 and would otherwise leave them faintly visible.
									GameObject.Find ("tear1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, 0);
									GameObject.Find ("tear2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, 0);
									// drop1's state gates stopping both particle systems, so drop2
									// is stopped only when drop1 is still playing.
									if (GameObject.Find ("drop1").GetComponent<ParticleSystem> ().isPlaying == true)
									{
										GameObject.Find ("drop1").GetComponent<ParticleSystem> ().Stop ();
										GameObject.Find ("drop2").GetComponent<ParticleSystem> ().Stop ();
									}
									// Destroy takes effect at the end of the frame, so the rest of
									// this call still runs, including ActionMoveEvent. From later
									// frames on the napkin gets no drag or release messages, so it
									// stays where it was dropped and this finishing branch runs
									// once.
									Destroy (GameObject.Find ("napkin").GetComponent<Drag> ());
									GameObject.Find ("StoryScene").GetComponent<StoryScn> ().napkineffect2 ();
							
								}
							}
						}
					}
				}
			}
			
        }
		// In scene 5 the item's name selects its block, and every block reports to the Bedroom
		// component on the object named Bedroom.
		if (Application.loadedLevel == 5) 
		{
			// The broom has four dust zones, rect1 to rect4, tested one after another in the same
			// frame. It keeps its Drag component throughout, so one drag can sweep zone after
			// zone.
			if (transform.name == "broom")
			{
				if (_endPos.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("dust1arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								// In rect1 the broom is flipped vertically by a y scale of -1; the
								// other three zones set it back to 1, keeping x. Assigning a
								// Vector2 to localScale also sets the z scale to 0. The flip stays
								// after leaving the zone until another zone resets it.
								GameObject.Find ("broom").transform.localScale = new Vector2 (GameObject.Find ("broom").transform.localScale.x,  -1f);
								// The broom sound is started only when it is not already playing,
								// so staying in a zone does not restart it every frame; it is
								// stopped when a zone's dust is cleared.
								if (GameObject.Find ("broomsound").GetComponent<AudioSource> ().isPlaying == false) 
								{
									GameObject.Find ("broomsound").GetComponent<AudioSource> ().Play ();
								}
								// dust1 loses 0.004 alpha per drag frame inside rect1; from alpha
								// 1 that is (1 - 0.1) / 0.004 = 225 frames before the else branch
								// clears it.
								if (GameObject.Find ("dust1").GetComponent<tk2dSprite> ().color.a > 0.1f) 
								{
									GameObject.Find ("dust1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, GameObject.Find ("dust1").GetComponent<tk2dSprite> ().color.a - 0.004f);
									
								} 
								else if (GameObject.Find ("dust1").GetComponent<tk2dSprite> ().color.a <= 0.1f)
								{
									if (GameObject.Find ("broomsound").GetComponent<AudioSource> ().isPlaying == true) 
									{
										GameObject.Find ("broomsound").GetComponent<AudioSource> ().Stop ();
									}
									GameObject.Find ("dust1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, 0);
									// Scaling dust1 to zero hides it on top of the zero alpha.
									GameObject.Find ("dust1").transform.localScale = new Vector2 (0f, 0f);
									// broomcheck1 to broomcheck4 on GameManager.Instance record
									// which zones are done before broomeffect2 is called. Because
									// dust1's alpha stays at 0, this branch is reached again on
									// every later frame the broom spends in rect1.
									GameManager.Instance.broomcheck1 = true;
									GameObject.Find ("Bedroom").GetComponent<Bedroom> ().broomeffect2 ();

								}
							}
						}
					}
				}
				// rect2 to rect4 repeat the rect1 logic with their own dust sprite, arrow and
				// flag, but set the broom's y scale to 1.
				if (_endPos.x > GameObject.Find("rect2").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("dust2arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								GameObject.Find ("broom").transform.localScale = new Vector2 (GameObject.Find ("broom").transform.localScale.x,  1f);
								if (GameObject.Find ("broomsound").GetComponent<AudioSource> ().isPlaying == false) 
								{
									GameObject.Find ("broomsound").GetComponent<AudioSource> ().Play ();
								}
								if (GameObject.Find ("dust2").GetComponent<tk2dSprite> ().color.a > 0.1f)
								{
									GameObject.Find ("dust2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, GameObject.Find ("dust2").GetComponent<tk2dSprite> ().color.a - 0.004f);

								} 
								else if (GameObject.Find ("dust2").GetComponent<tk2dSprite> ().color.a <= 0.1f) 
								{
									if (GameObject.Find ("broomsound").GetComponent<AudioSource> ().isPlaying == true) 
									{
										GameObject.Find ("broomsound").GetComponent<AudioSource> ().Stop ();
									}
									GameObject.Find ("dust2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, 0);
									GameObject.Find ("dust2").transform.localScale = new Vector2 (0f, 0f);
									GameManager.Instance.broomcheck2 = true;
									GameObject.Find ("Bedroom").GetComponent<Bedroom> ().broomeffect2 ();

								}
							}
						}
					}
				}
				// Third zone: dust3, dust3arrow and broomcheck3.
				if (_endPos.x > GameObject.Find("rect3").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.max.y) 
							{
								
								GameObject.Find ("dust3arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								GameObject.Find ("broom").transform.localScale = new Vector2 (GameObject.Find ("broom").transform.localScale.x,  1f);
								if (GameObject.Find ("broomsound").GetComponent<AudioSource> ().isPlaying == false) 
								{
									GameObject.Find ("broomsound").GetComponent<AudioSource> ().Play ();
								}
								if (GameObject.Find ("dust3").GetComponent<tk2dSprite> ().color.a > 0.1f) 
								{
									GameObject.Find ("dust3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, GameObject.Find ("dust3").GetComponent<tk2dSprite> ().color.a - 0.004f);

								}
								else if (GameObject.Find ("dust3").GetComponent<tk2dSprite> ().color.a <= 0.1f) 
								{
									if (GameObject.Find ("broomsound").GetComponent<AudioSource> ().isPlaying == true) 
									{
										GameObject.Find ("broomsound").GetComponent<AudioSource> ().Stop ();
									}
									GameObject.Find ("dust3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, 0);
									GameObject.Find ("dust3").transform.localScale = new Vector2 (0f, 0f);
									GameManager.Instance.broomcheck3 = true;
									GameObject.Find ("Bedroom").GetComponent<Bedroom> ().broomeffect2 ();

								}
							}
						}
					}
				}
				// Fourth zone: dust4, dust4arrow and broomcheck4.
				if (_endPos.x > GameObject.Find("rect4").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.max.y) 
							{
								
								GameObject.Find ("dust4arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								GameObject.Find ("broom").transform.localScale = new Vector2 (GameObject.Find ("broom").transform.localScale.x,  1f);
								if (GameObject.Find ("broomsound").GetComponent<AudioSource> ().isPlaying == false) 
								{
									GameObject.Find ("broomsound").GetComponent<AudioSource> ().Play ();
								}
								if (GameObject.Find ("dust4").GetComponent<tk2dSprite> ().color.a > 0.1f) 
								{
									GameObject.Find ("dust4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, GameObject.Find ("dust4").GetComponent<tk2dSprite> ().color.a - 0.004f);

								}
								else if (GameObject.Find ("dust4").GetComponent<tk2dSprite> ().color.a <= 0.1f)
								{
									if (GameObject.Find ("broomsound").GetComponent<AudioSource> ().isPlaying == true) 
									{
										GameObject.Find ("broomsound").GetComponent<AudioSource> ().Stop ();
									}
									GameObject.Find ("dust4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, 0);
									GameObject.Find ("dust4").transform.localScale = new Vector2 (0f, 0f);
									GameManager.Instance.broomcheck4 = true;
									GameObject.Find ("Bedroom").GetComponent<Bedroom> ().broomeffect2 ();

								}
							}
						}
					}
				}
			}
			// powder, waterbucket and tool all target potrect and share cementpotarrow as the
			// hint. powder and waterbucket finish on the first frame inside potrect; tool needs a
			// sustained stir.
			if (transform.name == "powder") 
			{
				if (_endPos.x > GameObject.Find("potrect").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("potrect").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("potrect").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("potrect").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("cementpotarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								iTween.Stop (GameObject.Find ("powder"));
								// Removing Drag ends dragging for the powder, and because
								// OnMouseUp will not run for it, it is not put back at setPosOnUP.
								Destroy (GameObject.Find ("powder").GetComponent<Drag> ());
								GameObject.Find ("Bedroom").GetComponent<Bedroom> ().powdereffect ();

							}
						}
					}
				}

			}
			// Same one-shot drop as powder, reported through Bedroom.waterbucket.
			if (transform.name == "waterbucket") 
			{
				if (_endPos.x > GameObject.Find("potrect").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("potrect").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("potrect").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("potrect").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("cementpotarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								iTween.Stop (GameObject.Find ("waterbucket"));
								Destroy (GameObject.Find ("waterbucket").GetComponent<Drag> ());
								GameObject.Find ("Bedroom").GetComponent<Bedroom> ().waterbucket ();

							}
						}
					}
				}
			}
			if (transform.name == "tool") 
			{
				if (_endPos.x > GameObject.Find("potrect").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("potrect").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("potrect").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("potrect").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("cementpotarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								// Only waterlayer's alpha drives the mix: each drag frame in
								// potrect lowers waterlayer and powderlayer by 0.003 alpha, raises
								// mixlayer by 0.0045 and shrinks powderlayer. From waterlayer
								// alpha 1 that is 300 frames; if mixlayer starts at 0 it passes 1
								// after about 223 of them.
								if (GameObject.Find ("waterlayer").GetComponent<tk2dSprite> ().color.a > 0.1f)
								{
									GameObject.Find ("waterlayer").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, GameObject.Find ("waterlayer").GetComponent<tk2dSprite> ().color.a - 0.003f);
									GameObject.Find ("powderlayer").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, GameObject.Find ("powderlayer").GetComponent<tk2dSprite> ().color.a - 0.003f);
									GameObject.Find ("mixlayer").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, GameObject.Find ("mixlayer").GetComponent<tk2dSprite> ().color.a + 0.0045f);
									// powderlayer loses 0.003 of scale on each axis per frame, so
									// a scale of 1 would be 0.1 after the 300 frames; the else
									// branch then sets it to 0.
									GameObject.Find ("powderlayer").transform.localScale = new Vector2(GameObject.Find ("powderlayer").transform.localScale.x - 0.003f,
										GameObject.Find ("powderlayer").transform.localScale.y - 0.003f);
								}
								else if (GameObject.Find ("waterlayer").GetComponent<tk2dSprite> ().color.a <= 0.1f)
								{
									
									// Each layer is set to its final value exactly, so the result
									// does not depend on how far the last steps went: water and
									// powder gone, mix fully opaque.
									GameObject.Find ("waterlayer").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, 0);
									GameObject.Find ("powderlayer").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, 0);
									GameObject.Find ("powderlayer").transform.localScale = new Vector2(0f,0f);
									GameObject.Find ("mixlayer").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, 1f);
									// Drag is destroyed only when the mix completes, so until then
									// the tool can leave potrect and be released, going back to
									// setPosOnUP while the progress stays in the layer alphas.
									Destroy (GameObject.Find ("tool").GetComponent<Drag> ());
									GameObject.Find ("Bedroom").GetComponent<Bedroom> ().tooleffect ();

								}
							}
						}
					}
				}
			}
		}
		// In scene 6 each draggable copy whose name ends in (1) is matched to the object of the
		// same name without the suffix, whose Renderer bounds are its target, and every block
		// reports to the Toyroom component.
		if (Application.loadedLevel == 6)
		{
			if (transform.name == "panda (1)")
			{
				if (_endPos.x > GameObject.Find("panda").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("panda").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("panda").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("panda").GetComponent<Renderer> ().bounds.max.y) 
							{
								// The shared shelfarrow is hidden on any toy's drop except the
								// picture's.
								GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								iTween.Stop (GameObject.Find ("panda (1)"));
								// Enabling the twin's MeshRenderer shows the toy in its slot while
								// the dragged copy is scaled to zero, so the toy appears to land
								// exactly in place.
								GameObject.Find ("panda").GetComponent<MeshRenderer> ().enabled = true;
								GameObject.Find ("panda (1)").transform.localScale = new Vector2 (0f, 0f);
								// After this the copy gets no more mouse messages and is not
								// returned to setPosOnUP; each toy's drop calls Toyroom.toyeffect
								// once.
								Destroy (GameObject.Find ("panda (1)").GetComponent<Drag> ());
								GameObject.Find ("Toyroom").GetComponent<Toyroom> ().toyeffect ();

							}
						}
					}
				}
			}
			// The remaining toy blocks repeat the panda logic with their own names.
			if (transform.name == "horse (1)")
			{
				if (_endPos.x > GameObject.Find("horse").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("horse").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("horse").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("horse").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								iTween.Stop (GameObject.Find ("horse (1)"));
								GameObject.Find ("horse").GetComponent<MeshRenderer> ().enabled = true;
								GameObject.Find ("horse (1)").transform.localScale = new Vector2 (0f, 0f);
								Destroy (GameObject.Find ("horse (1)").GetComponent<Drag> ());
								GameObject.Find ("Toyroom").GetComponent<Toyroom> ().toyeffect ();


							}
						}
					}
				}
			}
			if (transform.name == "plane (1)")
			{
				if (_endPos.x > GameObject.Find("plane").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("plane").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("plane").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("plane").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								iTween.Stop (GameObject.Find ("plane (1)"));
								GameObject.Find ("plane").GetComponent<MeshRenderer> ().enabled = true;
								GameObject.Find ("plane (1)").transform.localScale = new Vector2 (0f, 0f);
								Destroy (GameObject.Find ("plane (1)").GetComponent<Drag> ());
								GameObject.Find ("Toyroom").GetComponent<Toyroom> ().toyeffect ();


							}
						}
					}
				}
			}
			if (transform.name == "picture (1)")
			{
				if (_endPos.x > GameObject.Find("picture").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("picture").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("picture").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("picture").GetComponent<Renderer> ().bounds.max.y) 
							{
								// picture (1) is the one toy that uses picturearrow instead of
								// shelfarrow, matching OnMouseUp.
								GameObject.Find ("picturearrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								iTween.Stop (GameObject.Find ("picture (1)"));
								GameObject.Find ("picture").GetComponent<MeshRenderer> ().enabled = true;
								GameObject.Find ("picture (1)").transform.localScale = new Vector2 (0f, 0f);
								Destroy (GameObject.Find ("picture (1)").GetComponent<Drag> ());
								GameObject.Find ("Toyroom").GetComponent<Toyroom> ().toyeffect ();


							}
						}
					}
				}
			}
			if (transform.name == "bear (1)")
			{
				if (_endPos.x > GameObject.Find("bear").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("bear").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("bear").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("bear").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								iTween.Stop (GameObject.Find ("bear (1)"));
								GameObject.Find ("bear").GetComponent<MeshRenderer> ().enabled = true;
								GameObject.Find ("bear (1)").transform.localScale = new Vector2 (0f, 0f);
								Destroy (GameObject.Find ("bear (1)").GetComponent<Drag> ());
								GameObject.Find ("Toyroom").GetComponent<Toyroom> ().toyeffect ();


							}
						}
					}
				}
			}
			if (transform.name == "boat (1)")
			{
				if (_endPos.x > GameObject.Find("boat").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("boat").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("boat").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("boat").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								iTween.Stop (GameObject.Find ("boat (1)"));
								GameObject.Find ("boat").GetComponent<MeshRenderer> ().enabled = true;
								GameObject.Find ("boat (1)").transform.localScale = new Vector2 (0f, 0f);
								Destroy (GameObject.Find ("boat (1)").GetComponent<Drag> ());
								GameObject.Find ("Toyroom").GetComponent<Toyroom> ().toyeffect ();


							}
						}
					}
				}
			}
			if (transform.name == "car (1)")
			{
				if (_endPos.x > GameObject.Find("car").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("car").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("car").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("car").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								iTween.Stop (GameObject.Find ("car (1)"));
								GameObject.Find ("car").GetComponent<MeshRenderer> ().enabled = true;
								GameObject.Find ("car (1)").transform.localScale = new Vector2 (0f, 0f);
								Destroy (GameObject.Find ("car (1)").GetComponent<Drag> ());
								GameObject.Find ("Toyroom").GetComponent<Toyroom> ().toyeffect ();


							}
						}
					}
				}
			}
			if (transform.name == "ball (1)")
			{
				if (_endPos.x > GameObject.Find("ball").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("ball").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("ball").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("ball").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								iTween.Stop (GameObject.Find ("ball (1)"));
								GameObject.Find ("ball").GetComponent<MeshRenderer> ().enabled = true;
								GameObject.Find ("ball (1)").transform.localScale = new Vector2 (0f, 0f);
								Destroy (GameObject.Find ("ball (1)").GetComponent<Drag> ());
								GameObject.Find ("Toyroom").GetComponent<Toyroom> ().toyeffect ();


							}
						}
					}
				}
			}
			if (transform.name == "chicken (1)")
			{
				if (_endPos.x > GameObject.Find("chicken").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("chicken").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("chicken").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("chicken").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								iTween.Stop (GameObject.Find ("chicken (1)"));
								GameObject.Find ("chicken").GetComponent<MeshRenderer> ().enabled = true;
								GameObject.Find ("chicken (1)").transform.localScale = new Vector2 (0f, 0f);
								Destroy (GameObject.Find ("chicken (1)").GetComponent<Drag> ());
								GameObject.Find ("Toyroom").GetComponent<Toyroom> ().toyeffect ();


							}
						}
					}
				}
			}
			if (transform.name == "dog (1)")
			{
				if (_endPos.x > GameObject.Find("dog").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("dog").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("dog").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("dog").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								iTween.Stop (GameObject.Find ("dog (1)"));
								GameObject.Find ("dog").GetComponent<MeshRenderer> ().enabled = true;
								GameObject.Find ("dog (1)").transform.localScale = new Vector2 (0f, 0f);
								Destroy (GameObject.Find ("dog (1)").GetComponent<Drag> ());
								GameObject.Find ("Toyroom").GetComponent<Toyroom> ().toyeffect ();


							}
						}
					}
				}
			}
			if (transform.name == "hatdog (1)")
			{
				if (_endPos.x > GameObject.Find("hatdog").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("hatdog").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("hatdog").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("hatdog").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								iTween.Stop (GameObject.Find ("hatdog (1)"));
								GameObject.Find ("hatdog").GetComponent<MeshRenderer> ().enabled = true;
								GameObject.Find ("hatdog (1)").transform.localScale = new Vector2 (0f, 0f);
								Destroy (GameObject.Find ("hatdog (1)").GetComponent<Drag> ());
								GameObject.Find ("Toyroom").GetComponent<Toyroom> ().toyeffect ();


							}
						}
					}
				}
			}
			if (transform.name == "turtle (1)")
			{
				if (_endPos.x > GameObject.Find("turtle").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("turtle").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("turtle").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("turtle").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								iTween.Stop (GameObject.Find ("turtle (1)"));
								GameObject.Find ("turtle").GetComponent<MeshRenderer> ().enabled = true;
								GameObject.Find ("turtle (1)").transform.localScale = new Vector2 (0f, 0f);
								Destroy (GameObject.Find ("turtle (1)").GetComponent<Drag> ());
								GameObject.Find ("Toyroom").GetComponent<Toyroom> ().toyeffect ();


							}
						}
					}
				}
			}
			if (transform.name == "robot (1)")
			{
				if (_endPos.x > GameObject.Find("robot").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("robot").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("robot").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("robot").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								iTween.Stop (GameObject.Find ("robot (1)"));
								GameObject.Find ("robot").GetComponent<MeshRenderer> ().enabled = true;
								GameObject.Find ("robot (1)").transform.localScale = new Vector2 (0f, 0f);
								Destroy (GameObject.Find ("robot (1)").GetComponent<Drag> ());
								GameObject.Find ("Toyroom").GetComponent<Toyroom> ().toyeffect ();


							}
						}
					}
				}
			}
			// The machine uses cracklayer as both its target and its fading sprite, playing
			// machineparticals and machinesound while inside; OnMouseUp stops both.
			if (transform.name == "machine") 
			{
				if (_endPos.x > GameObject.Find("cracklayer").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("cracklayer").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("cracklayer").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("cracklayer").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("machinearrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								if (GameObject.Find("machineparticals").GetComponent<ParticleSystem>().isPlaying == false)
								{
									GameObject.Find ("machineparticals").GetComponent<ParticleSystem> ().Play ();
								}
								if (GameObject.Find ("machinesound").GetComponent<AudioSource> ().isPlaying == false) 
								{
									GameObject.Find ("machinesound").GetComponent<AudioSource> ().Play ();
								}
								// cracklayer loses 0.0025 alpha per drag frame; from 1 it takes (1
								// - 0.1) / 0.0025 = 360 frames inside its bounds, the longest fade
								// here. Progress survives releases because it lives in the
								// sprite's alpha.
								if (GameObject.Find ("cracklayer").GetComponent<tk2dSprite> ().color.a > 0.1f) 
								{
									GameObject.Find ("cracklayer").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, GameObject.Find ("cracklayer").GetComponent<tk2dSprite> ().color.a - 0.0025f);

								}
								else if (GameObject.Find ("cracklayer").GetComponent<tk2dSprite> ().color.a <= 0.1f) 
								{
									// Once the crack is cleared, the machine's Drag is removed and
									// Toyroom.machineeffect2 runs once.
									GameObject.Find ("cracklayer").GetComponent<tk2dSprite> ().color = new Color (1f, 1f,
										1f, 0);
									Destroy (GameObject.Find ("machine").GetComponent<Drag>());
									GameObject.Find ("Toyroom").GetComponent<Toyroom> ().machineeffect2 ();


								}
							}
						}
					}
				}
			}
		}
		// In scene 7 the wire is a one-shot drop onto wirerect, reported through
		// Robot6.wireEffect.
		if (Application.loadedLevel == 7) 
		{
			if (transform.name == "wire")
			{
				if (_endPos.x > GameObject.Find("wirerect").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("wirerect").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("wirerect").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("wirerect").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("wirearrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								iTween.Stop (GameObject.Find ("wire"));
								Destroy (GameObject.Find ("wire").GetComponent<Drag> ());
								GameObject.Find ("Robot6").GetComponent<Robot6> ().wireEffect ();

							}
						}
					}
				}
			}
		}
		// In scene 8 every object tagged items shares one target, rect, and the same finish. The
		// object itself is used here rather than a lookup by name, so each item finishes on its
		// own.
		if (Application.loadedLevel == 8) 
		{
			if (transform.tag == "items") 
			{
				if (_endPos.x > GameObject.Find("rect").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("rect").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("rect").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("rect").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("toolarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								// Order back to 10 and scale back to 1, undoing the lift from the
								// press and any pulse scale.
								gameObject.GetComponent<tk2dSprite> ().SortingOrder = 10;
								// Destruction waits until the end of the frame, so the scale reset
								// and salteffect2 below still run in this call.
								Destroy (gameObject.GetComponent<Drag> ());
								gameObject.transform.localScale = new Vector2 (1f, 1f);
								GameObject.Find ("Potato6").GetComponent<Potato6> ().salteffect2 ();


							}
						}
					}
				}
			}
		}
		// In scene 9 oilbottle targets vessel and lighter targets lighterrect; both are one-shot
		// drops reported to Potato7.
		if (Application.loadedLevel == 9)
		{
			if (transform.name == "oilbottle") 
			{
				if (_endPos.x > GameObject.Find("vessel").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("vessel").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("vessel").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("vessel").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("oilarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								iTween.Stop (GameObject.Find ("oilbottle"));
								Destroy (GameObject.Find ("oilbottle").GetComponent<Drag> ());
								GameObject.Find ("Potato7").GetComponent<Potato7> ().oileffect2 ();


							}
						}
					}
				}
			}
			if (transform.name == "lighter") 
			{
				if (_endPos.x > GameObject.Find("lighterrect").GetComponent<Renderer>().bounds.min.x) 
				{
					if (_endPos.x < GameObject.Find ("lighterrect").GetComponent<Renderer> ().bounds.max.x) 
					{
						if (_endPos.y > GameObject.Find ("lighterrect").GetComponent<Renderer> ().bounds.min.y) 
						{
							if (_endPos.y < GameObject.Find ("lighterrect").GetComponent<Renderer> ().bounds.max.y) 
							{
								GameObject.Find ("lighterarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
								iTween.Stop (GameObject.Find ("lighter"));
								Destroy (GameObject.Find ("lighter").GetComponent<Drag> ());
								GameObject.Find ("Potato7").GetComponent<Potato7> ().lightereffect2 ();

							}
						}
					}
				}
			}
		}

        // Raised on every drag frame after the scene logic, including the frame on which this
        // component was destroyed, since Destroy takes effect later.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
     }

    /// <summary>
    /// Runs when the press that began on this object ends, wherever the pointer is. Each release
    /// puts the object back at setPosOnUP, so an item stays where it was dropped only when
    /// OnMouseDrag already destroyed this component; the scene branches then restore the idle cues
    /// that the press removed.
    /// </summary>
    void OnMouseUp()
    {
		Cursor.visible = true;
		// Release sound; funnysound3 must exist in the scene for the same reason as funnysound2.
		GameObject.Find ("funnysound3").GetComponent<AudioSource> ().Play();
        // Snaps back before the scene branches, so a drag that misses its target leaves nothing
        // moved; being static, setPosOnUP holds this object's position only if no other Drag
        // object was pressed since.
        gameObject.transform.position = setPosOnUP;
		if (Application.loadedLevel == 2) 
		{
			if (transform.name == "picker") 
			{
				GameObject.Find ("pickerarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				// The pulse is a looping iTween ScaleTo to 1.1 over 0.5 seconds with elastic
				// easing and ping-pong looping, so the picker grows and shrinks until OnMouseDown
				// stops it.
				iTween.ScaleTo (GameObject.Find ("picker"), iTween.Hash (
					"x", 1.1f, "y", 1.1f, "time", 0.5f,
					"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
			}

		}
		if (Application.loadedLevel == 3) 
		{
			// Order goes back to 10 for every released object here, undoing the 100 set on press.
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 10;
			if (transform.tag == "items") 
			{
				GameObject.Find ("truckarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				iTween.ScaleTo (gameObject, iTween.Hash (
					"x", 1.1f, "y", 1.1f, "time", 0.5f,
					"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
			}
		}
		if (Application.loadedLevel == 6)
		{
			// The pulse starts on every released object in scene 6, but each toy named below stops
			// it again at once with iTween.Stop. Among the listed objects only the machine keeps
			// its tweens, with a shake added last; objects with other names keep the pulse.
			iTween.ScaleTo (gameObject, iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f,
				"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
			if (transform.name == "panda (1)") 
			{
				GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				iTween.Stop (GameObject.Find ("panda (1)"));
			}
			if (transform.name == "turtle (1)") 
			{
				GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				iTween.Stop (GameObject.Find ("turtle (1)"));
			}
			if (transform.name == "horse (1)") 
			{
				GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				iTween.Stop (GameObject.Find ("horse (1)"));
			}
			if (transform.name == "boat (1)") 
			{
				GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				iTween.Stop (GameObject.Find ("boat (1)"));
			}
			if (transform.name == "dog (1)") 
			{
				GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				iTween.Stop (GameObject.Find ("dog (1)"));
			}
			if (transform.name == "hatdog (1)") 
			{
				GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				iTween.Stop (GameObject.Find ("hatdog (1)"));
			}
			if (transform.name == "ball (1)") 
			{
				GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				iTween.Stop (GameObject.Find ("ball (1)"));
			}
			if (transform.name == "chicken (1)") 
			{
				GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				iTween.Stop (GameObject.Find ("chicken (1)"));
			}
			if (transform.name == "car (1)") 
			{
				GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				iTween.Stop (GameObject.Find ("car (1)"));
			}
			if (transform.name == "robot (1)") 
			{
				GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				iTween.Stop (GameObject.Find ("robot (1)"));
			}
			if (transform.name == "bear (1)") 
			{
				GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				iTween.Stop (GameObject.Find ("bear (1)"));
			}
			// picture (1) hides picturearrow; the other toys hide shelfarrow, as in OnMouseDrag.
			if (transform.name == "picture (1)") 
			{
				GameObject.Find ("picturearrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				iTween.Stop (GameObject.Find ("picture (1)"));
			}
			if (transform.name == "plane (1)") 
			{
				GameObject.Find ("shelfarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				iTween.Stop (GameObject.Find ("plane (1)"));
			}
			if (transform.name == "machine") 
			{
				GameObject.Find ("machinearrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				// Releasing the machine stops the sound and particles that OnMouseDrag starts
				// while it is inside cracklayer.
				GameObject.Find ("machinesound").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("machineparticals").GetComponent<ParticleSystem> ().Stop ();
				// A looping ShakeScale of 0.03 on x and y over 0.4 seconds runs on top of the
				// ScaleTo pulse started above for this scene.
				iTween.ShakeScale (GameObject.Find ("machine"), iTween.Hash ("x", 0.03f, "y", 0.03f, "time", 0.4f,
					"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
			}
		}
		if (Application.loadedLevel == 7) 
		{
			if (transform.name == "wire")
			{
				GameObject.Find ("wirearrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				// Same arrow hide and pulse as for the picker.
				iTween.ScaleTo (GameObject.Find ("wire"), iTween.Hash (
					"x", 1.1f, "y", 1.1f, "time", 0.5f,
					"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
			}
		}
		if (Application.loadedLevel == 8) 
		{
			// Order back to 10 for every released object; the arrow and pulse apply only to items.
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 10;
			if (transform.tag == "items") 
			{
				GameObject.Find ("toolarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				iTween.ScaleTo (gameObject, iTween.Hash (
					"x", 1.1f, "y", 1.1f, "time", 0.5f,
					"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
			}
		}
		if (Application.loadedLevel == 9) 
		{
			// Order goes back to 20 here, not 10, for every released object in this scene.
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 20;
			if (transform.name == "oilbottle") 
			{
				GameObject.Find ("oilarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				iTween.ScaleTo (gameObject, iTween.Hash (
					"x", 1.1f, "y", 1.1f, "time", 0.5f,
					"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
			}
			if (transform.name == "lighter") 
			{
				GameObject.Find ("lighterarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				iTween.ScaleTo (gameObject, iTween.Hash (
					"x", 1.1f, "y", 1.1f, "time", 0.5f,
					"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
			}
		}
		if (Application.loadedLevel == 12) 
		{
			// Order goes back to 8 here for every released object.
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 8;
			if (transform.tag == "items") 
			{
				GameObject.Find ("boxarrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				iTween.ScaleTo (gameObject, iTween.Hash (
					"x", 1.1f, "y", 1.1f, "time", 0.5f,
					"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
			}
		}
        // Raised last, after the object has been put back and its cues restarted.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }



    void Update()
    {

    }
}
