/*
 * Runs a two-stage tap-and-drag cooking step in which six pieces are placed and then each is
 * pressed down in three taps. Start attaches Drag to pieces b1 to b6 and pulses them. The public
 * keema method is called once per drop and reads GameManager.Instance.frigdecheck to decide which
 * piece to snap into place. Once all six are placed, the pieces hide and buttons b11 to b66 become
 * active. Tapping a button three times shrinks it away and reveals its matching ball, and once all
 * six balls show, the next and back buttons move into view.
 */
using UnityEngine;

public class CookingScene2 : MonoBehaviour {
	/// <summary>
	/// Paired x and y scales for the six press buttons, in order b11, b22, b33, b44, b55 and b66.
	/// Each tap lowers the pair by 0.05.
	/// </summary>
	float btnscale;
	float btnscale1;
	float btnscaleA;
	float btnscaleB;
	float btnscaleC;
	float btnscaleD;
	float btnscaleE;
	float btnscaleF;
	float btnscaleG;
	float btnscaleH;
	float btnscaleI;
	float btnscaleJ;
	/// <summary>
	/// Tap counts for buttons b11 to b66. A button finishes when its count reaches 3, and ballfinal
	/// tests all six against exactly 3.
	/// </summary>
	int btnc1;
	int btnc2;
	int btnc3;
	int btnc4;
	int btnc5;
	int btnc6;
	
	/// <summary>
	/// Set when pieces b1 to b6 have been dropped into place. keema2 needs all six set before the
	/// second stage starts.
	/// </summary>
	bool d1;
	bool d2;
	bool d3;
	bool d4;
	bool d5;
	bool d6;
	
	// Use this for initialization
	void Start () {
		
		// Cleared so that no slot number from an earlier scene is still held in the shared
		// GameManager when keema first runs.
		GameManager.Instance.frigdecheck = 0;
		
		btnc1 = 0;
		btnc2 = 0;
		btnc3 = 0;
		btnc4 = 0;
		btnc5 = 0;
		btnc6 = 0;
		
		d1 = false;
		d2 = false;
		d3 = false;
		d4 = false;
		d5 = false;
		d6 = false;
		
		GameObject.Find("b1").AddComponent<Drag>();
		GameObject.Find("b2").AddComponent<Drag>();
		GameObject.Find("b3").AddComponent<Drag>();
		GameObject.Find("b4").AddComponent<Drag>();
		GameObject.Find("b5").AddComponent<Drag>();
		GameObject.Find("b6").AddComponent<Drag>();
		
		// Each pair starts at x 0.25 and y 0.35. The first tap therefore draws a button at 0.20 by
		// 0.30, and the second at 0.15 by 0.25.
		btnscale = 0.25f;
		btnscale1 = 0.35f;
		
		btnscaleA = 0.25f;
		btnscaleB = 0.35f;
		
		btnscaleC = 0.25f;
		btnscaleD = 0.35f;
		
		btnscaleE = 0.25f;
		btnscaleF = 0.35f;
		
		btnscaleG = 0.25f;
		btnscaleH = 0.35f;
		
		btnscaleI = 0.25f;
		btnscaleJ = 0.35f;
		
		keemaballs ();
		
	}
	

	/// <summary>
	/// Starts an endless ping-pong scale toward 0.27 by 0.37 over 0.5 seconds on each draggable
	/// piece. hidePortions must stop these tweens before it zeroes the scale, or the tween would
	/// keep rescaling the pieces.
	/// </summary>
	void keemaballs(){
		
		iTween.ScaleTo(GameObject.Find("b1"),iTween.Hash("x",0.27f,"y",0.37f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("b2"),iTween.Hash("x",0.27f,"y",0.37f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("b3"),iTween.Hash("x",0.27f,"y",0.37f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("b4"),iTween.Hash("x",0.27f,"y",0.37f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("b5"),iTween.Hash("x",0.27f,"y",0.37f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("b6"),iTween.Hash("x",0.27f,"y",0.37f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		
	}
	
	/// <summary>
	/// Opens the second stage by enabling each press button, setting its tint to opaque white and
	/// starting the same pulse that the pieces used.
	/// </summary>
	void keemaballs2(){
		
		GameObject.Find("b11").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("b22").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("b33").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("b44").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("b55").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("b66").GetComponent<tk2dButton>().enabled = true;
		
		
		GameObject.Find("b11").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("b22").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("b33").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("b44").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("b55").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("b66").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		
		iTween.ScaleTo(GameObject.Find("b11"),iTween.Hash("x",0.27f,"y",0.37f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("b22"),iTween.Hash("x",0.27f,"y",0.37f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("b33"),iTween.Hash("x",0.27f,"y",0.37f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("b44"),iTween.Hash("x",0.27f,"y",0.37f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("b55"),iTween.Hash("x",0.27f,"y",0.37f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("b66"),iTween.Hash("x",0.27f,"y",0.37f,"time",0.5f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
		
	}
	
	/// <summary>
	/// Each tween is stopped before its piece is set to zero scale, so the piece stays hidden
	/// instead of being animated back into view.
	/// </summary>
	void hidePortions(){
		
		iTween.Stop(GameObject.Find("b1"));
		GameObject.Find("b1").transform.localScale = new Vector2(0,0);
		iTween.Stop(GameObject.Find("b2"));
		GameObject.Find("b2").transform.localScale = new Vector2(0,0);
		iTween.Stop(GameObject.Find("b3"));
		GameObject.Find("b3").transform.localScale = new Vector2(0,0);
		iTween.Stop(GameObject.Find("b4"));
		GameObject.Find("b4").transform.localScale = new Vector2(0,0);
		iTween.Stop(GameObject.Find("b5"));
		GameObject.Find("b5").transform.localScale = new Vector2(0,0);
		iTween.Stop(GameObject.Find("b6"));
		GameObject.Find("b6").transform.localScale = new Vector2(0,0);
	}
	
	/// <summary>
	/// Only the piece whose number matches frigdecheck, from 1 to 6, is snapped to its fixed spot
	/// and marked placed, with the drop sound. Any other value moves nothing but still runs the
	/// completion check. A repeat drop on the same number replays the sound and leaves the flag
	/// set.
	/// </summary>
	public void keema(){
		
		if(GameManager.Instance.frigdecheck == 1){
			GameObject.Find("b1").transform.localPosition = new Vector2(0.2339349f, -1.676511f);
			
			GameObject.Find("dropdown").GetComponent<AudioSource>().Play();
			d1 = true;
		}
		
		if(GameManager.Instance.frigdecheck == 2){
			GameObject.Find("b2").transform.localPosition = new Vector2(1.16f, -1.658f);
			
			GameObject.Find("dropdown").GetComponent<AudioSource>().Play();
			d2 = true;
		}
		
		if(GameManager.Instance.frigdecheck == 3){
			GameObject.Find("b3").transform.localPosition = new Vector2(2.135f, -1.664099f);
			
			GameObject.Find("dropdown").GetComponent<AudioSource>().Play();
			d3 = true;
		}
		
		if(GameManager.Instance.frigdecheck == 4){
			GameObject.Find("b4").transform.localPosition = new Vector2(0.226f, -2.437f);
			
			GameObject.Find("dropdown").GetComponent<AudioSource>().Play();
			d4 = true;
		}
		
		if(GameManager.Instance.frigdecheck == 5){
			GameObject.Find("b5").transform.localPosition = new Vector2(1.177f, -2.431f);
			
			GameObject.Find("dropdown").GetComponent<AudioSource>().Play();
			d5 = true;
		}
		if(GameManager.Instance.frigdecheck == 6){
			GameObject.Find("b6").transform.localPosition = new Vector2(2.187f, -2.402f);
			
			GameObject.Find("dropdown").GetComponent<AudioSource>().Play();
			d6 = true;
		}
		
		
		keema2();
		
	}
	
	
	/// <summary>
	/// Runs after every drop and does nothing until all six flags are true. It then plays the
	/// praise effects and waits 1.2 seconds before swapping to the press buttons, so the effects
	/// can be seen first.
	/// </summary>
	void keema2(){
		
		if(d1 == true && d2 == true && d3 == true && d4 == true && d5 == true && d6 == true){
			Debug.Log("hellooo");
			task ();
			Invoke("keema3",1.2f);
		}
		
		
		
	}
	
	/// <summary>
	/// Hides the placed pieces and then arms the press buttons, which together make up the switch
	/// from the drop stage to the press stage.
	/// </summary>
	void keema3(){
		
		hidePortions();
		keemaballs2();
		
	}
	
	/// <summary>
	/// Handles one tap on b11. The button shrinks by 0.05 on each axis per tap, and its pulse is
	/// stopped on the first tap only, so the tween cannot override the manual scale.
	/// </summary>
	void ball1(){
		
		btnscale = btnscale-0.05f;
		btnscale1 = btnscale1-0.05f;
		
		if(btnc1 == 0){
		iTween.Stop(GameObject.Find("b11"));
		}
		btnc1++;
		GameObject.Find("b11").transform.localScale = new Vector2(btnscale,btnscale1);
		
		// On the third tap the button is disabled and zeroed, its ball is shown at full scale and
		// the bell plays. ballfinal then checks whether this was the last button left.
		if(btnc1 == 3){
			GameObject.Find("b11").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("b11").transform.localScale = new Vector2(0,0);
			GameObject.Find("ball1").transform.localScale = new Vector2(1,1);
			GameObject.Find("bell").GetComponent<AudioSource>().Play();
			ballfinal();
		}
		
	}
	
	/// <summary>
	/// Follows the same three-tap pattern as ball1, using b22, ball2, btnscaleA and B, and btnc2.
	/// </summary>
	void ball2(){
		
		btnscaleA = btnscaleA-0.05f;
		btnscaleB = btnscaleB-0.05f;
		
		if(btnc2 == 0){
		iTween.Stop(GameObject.Find("b22"));
		}
		btnc2++;
		
		GameObject.Find("b22").transform.localScale = new Vector2(btnscaleA,btnscaleB);
		
		if(btnc2 == 3){
			GameObject.Find("b22").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("b22").transform.localScale = new Vector2(0,0);
			GameObject.Find("ball2").transform.localScale = new Vector2(1,1);
			GameObject.Find("bell").GetComponent<AudioSource>().Play();
			ballfinal();
		}
	}
	
	/// <summary>
	/// Follows the same pattern for b33 and ball3.
	/// </summary>
	void ball3(){
		
		btnscaleC = btnscaleC-0.05f;
		btnscaleD = btnscaleD-0.05f;
		if(btnc3 == 0){
		iTween.Stop(GameObject.Find("b33"));
		}
		btnc3++;
		GameObject.Find("b33").transform.localScale = new Vector2(btnscaleC,btnscaleD);
		
		if(btnc3 == 3){
		GameObject.Find("b33").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("b33").transform.localScale = new Vector2(0,0);
			GameObject.Find("ball3").transform.localScale = new Vector2(1,1);
			GameObject.Find("bell").GetComponent<AudioSource>().Play();
			ballfinal();
		}
		
	}
	
	/// <summary>
	/// Follows the same pattern for b44 and ball4.
	/// </summary>
	void ball4(){

		btnscaleE = btnscaleE-0.05f;
		btnscaleF = btnscaleF-0.05f;
		if(btnc4 == 0){
		iTween.Stop(GameObject.Find("b44"));
		}
		btnc4++;
		GameObject.Find("b44").transform.localScale = new Vector2(btnscaleE,btnscaleF);
		
		if(btnc4 == 3){
			GameObject.Find("b44").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("b44").transform.localScale = new Vector2(0,0);
			GameObject.Find("ball4").transform.localScale = new Vector2(1,1);
			GameObject.Find("bell").GetComponent<AudioSource>().Play();
			ballfinal();
		}
		
	}
	
	/// <summary>
	/// Follows the same pattern for b55 and ball5.
	/// </summary>
	void ball5(){
		
		btnscaleG = btnscaleG-0.05f;
		btnscaleH = btnscaleH-0.05f;
		if(btnc5 == 0){
		iTween.Stop(GameObject.Find("b55"));
		}
		btnc5++;
		GameObject.Find("b55").transform.localScale = new Vector2(btnscaleG,btnscaleH);
		
		if(btnc5 == 3){
			GameObject.Find("b55").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("b55").transform.localScale = new Vector2(0,0);
			GameObject.Find("ball5").transform.localScale = new Vector2(1,1);
			GameObject.Find("bell").GetComponent<AudioSource>().Play();
			ballfinal();
		}
		
	}
	
	/// <summary>
	/// Follows the same pattern for b66 and ball6.
	/// </summary>
	void ball6(){

		btnscaleI = btnscaleI-0.05f;
		btnscaleJ = btnscaleJ-0.05f;
		if(btnc6 == 0){
		iTween.Stop(GameObject.Find("b66"));
		}
		btnc6++;
		GameObject.Find("b66").transform.localScale = new Vector2(btnscaleI,btnscaleJ);
		
		if(btnc6 == 3){
			GameObject.Find("b66").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("b66").transform.localScale = new Vector2(0,0);
			GameObject.Find("ball6").transform.localScale = new Vector2(1,1);
			GameObject.Find("bell").GetComponent<AudioSource>().Play();
			ballfinal();
		}
		
	}
	
	/// <summary>
	/// Fires praise once all six counters equal 3, and after one second calls nextlevel. Because
	/// each button is disabled at its third tap, its counter holds at 3.
	/// </summary>
	void ballfinal(){
		
		if(btnc1 == 3 && btnc2 == 3 && btnc3 == 3 && btnc4 == 3 && btnc5 == 3 && btnc6 == 3){
			task ();
			Invoke("nextlevel",1);
		}
	}
	
	/// <summary>
	/// Moves the navigation buttons onto fixed on-screen positions to reveal them.
	/// </summary>
	void nextlevel(){
		GameObject.Find("next").transform.localPosition = new Vector2(2.68f,-4.11f);
		GameObject.Find("back").transform.localPosition = new Vector2(-2.63f,-4.27f);
	}
	
	/// <summary>
	/// Loads the scene one build index after the current scene.
	/// </summary>
	void next(){
		Application.LoadLevel(Application.loadedLevel+1);
	}
	
	/// <summary>
	/// Loads the scene one build index before the current scene.
	/// </summary>
	void back(){
		Application.LoadLevel(Application.loadedLevel-1);
	}
	
	/// <summary>
	/// Plays the clap and well-done sounds together with the tool particle burst. Both stage
	/// completions share this feedback.
	/// </summary>
	void task(){
		GameObject.Find("clap").GetComponent<AudioSource>().Play();
		GameObject.Find("welldone").GetComponent<AudioSource>().Play();
		GameObject.Find("toolparticles 1").GetComponent<ParticleSystem>().Play();
	}
	
	/// <summary>
	/// Plays a different praise sound and particle system from those that task uses.
	/// </summary>
	void task2(){
		GameObject.Find("great").GetComponent<AudioSource>().Play();
		GameObject.Find("taskparticals").GetComponent<ParticleSystem>().Play();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
