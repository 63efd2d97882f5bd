/*
 * Runs a four-step scene in a fixed order by showing and hiding tk2dSprite objects found by name,
 * adding and removing Drag components, and chaining iTween tweens, Invoke calls and one coroutine.
 * Start clears the GameManager step flags and wood counters, and timed Invokes then reveal the
 * first shadow and call popup, which makes every sh piece draggable and pulsing. Each public
 * shadow method ends its step once a GameManager counter reaches its required value: it hides that
 * step's pieces, calls stoppopup and offers a dragwood. The matching drageffect method then shows
 * a barwood and the next shadow, then calls popup again. Step two runs a machine animation
 * instead, and drageffect5 ends by sliding in the next object.
 */
using UnityEngine;
using System.Collections;

public class ToolSelection : MonoBehaviour
{
		public GameObject shadowRect1;
		public GameObject shadowRect2;
		public GameObject shadowRect3;
		public GameObject shadowRect4;

		/// <summary>
		/// Clears all five step flags and four wood counters before any step starts; the shadow
		/// methods test the counters for exact values, so a leftover count would change when a step
		/// ends.
		/// </summary>
		private void Start ()
		{
				GameManager.Instance.test1 = false;
				GameManager.Instance.test2 = false;
				GameManager.Instance.test3 = false;
				GameManager.Instance.test4 = false;
				GameManager.Instance.test5 = false;
				GameManager.Instance.woodcounter1 = 0;
				GameManager.Instance.woodcounter2 = 0;
				GameManager.Instance.woodcounter3 = 0;
				GameManager.Instance.woodcounter4 = 0;
				// Invoke finds methods by name, so renaming texteffect or texteffect2 breaks the
				// chain: text appears after 1 second and step one starts 3 seconds later.
				Invoke ("texteffect",1.0f); 

		}

		/// <summary>
		/// GameObject.Find returns null for a missing or inactive object and the chained call then
		/// throws, so every object named in this class must exist and be active.
		/// </summary>
		void values ()
		{
				GameObject.Find ("sh11").transform.localPosition = new Vector3 (-0.5986534f, 1.003622f, 0);
				GameObject.Find ("sh12").transform.localPosition = new Vector3 (0.06613368f, 0.911453f, 0);
				GameObject.Find ("sh12").transform.localPosition = new Vector3 (1.35135f, 1.142784f, 0);
				GameObject.Find ("sh21").transform.localPosition = new Vector3 (0.1689167f, 0.843872f, 0);
				GameObject.Find ("sh31").transform.localPosition = new Vector3 (-0.002552986f, -0.151714f, 0);
				GameObject.Find ("sh32").transform.localPosition = new Vector3 (0.2689773f, 0.944106f, 0);			
				GameObject.Find ("sh33").transform.localPosition = new Vector3 (0.7885689f, 1.837381f, 0);
				GameObject.Find ("sh41").transform.localPosition = new Vector3 (0.2068002f, -0.9035708f, 0);
				GameObject.Find ("sh42").transform.localPosition = new Vector3 (0.2678403f, 0.210f, 0);
				GameObject.Find ("sh43").transform.localPosition = new Vector3 (0.2537369f, 1.157946f, 0);
				GameObject.Find ("sh44").transform.localPosition = new Vector3 (0.259841f, 2.178388f, 0);
				
		}

		void texteffect ()
		{
				GameObject.Find ("text").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				Invoke ("texteffect2", 3.0f); 

		}

		/// <summary>
		/// Adds a Drag to all eleven pieces and starts a looping pulse on each; pingPong swings
		/// from the current scale to the target and back in 0.5 second legs, e.g. sh21 between 0.40
		/// (after stoppopup) and 0.45. The step order always puts a stoppopup between two popup
		/// calls, so each piece holds one Drag at a time.
		/// </summary>
		void popup ()
		{
				GameObject.Find ("sh11").AddComponent<Drag> ();
				GameObject.Find ("sh12").AddComponent<Drag> ();
				GameObject.Find ("sh13").AddComponent<Drag> ();
				GameObject.Find ("sh21").AddComponent<Drag> ();
				GameObject.Find ("sh31").AddComponent<Drag> ();
				GameObject.Find ("sh32").AddComponent<Drag> ();
				GameObject.Find ("sh33").AddComponent<Drag> ();
				GameObject.Find ("sh41").AddComponent<Drag> ();
				GameObject.Find ("sh42").AddComponent<Drag> ();
				GameObject.Find ("sh43").AddComponent<Drag> ();
				GameObject.Find ("sh44").AddComponent<Drag> ();

				iTween.ScaleTo (GameObject.Find ("sh11"), iTween.Hash ("x", 0.73f, "y", 0.730, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuad, "looptype", iTween.LoopType.pingPong));
				iTween.ScaleTo (GameObject.Find ("sh12"), iTween.Hash ("x", 0.730f, "y", 0.730f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuad, "looptype", iTween.LoopType.pingPong));
				iTween.ScaleTo (GameObject.Find ("sh13"), iTween.Hash ("x", 0.730f, "y", 0.730f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuad, "looptype", iTween.LoopType.pingPong));
				iTween.ScaleTo (GameObject.Find ("sh21"), iTween.Hash ("x", 0.450f, "y", 0.450f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuad, "looptype", iTween.LoopType.pingPong));
				iTween.ScaleTo (GameObject.Find ("sh31"), iTween.Hash ("x", 0.60f, "y", 0.600f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuad, "looptype", iTween.LoopType.pingPong));
				iTween.ScaleTo (GameObject.Find ("sh32"), iTween.Hash ("x", 0.60f, "y", 0.600f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuad, "looptype", iTween.LoopType.pingPong));
				iTween.ScaleTo (GameObject.Find ("sh33"), iTween.Hash ("x", 0.60f, "y", 0.600f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuad, "looptype", iTween.LoopType.pingPong));
				iTween.ScaleTo (GameObject.Find ("sh41"), iTween.Hash ("x", 0.65f, "y", 0.6500f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuad, "looptype", iTween.LoopType.pingPong));
				iTween.ScaleTo (GameObject.Find ("sh42"), iTween.Hash ("x", 0.65f, "y", 0.6500f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuad, "looptype", iTween.LoopType.pingPong));
				iTween.ScaleTo (GameObject.Find ("sh43"), iTween.Hash ("x", 0.65f, "y", 0.6500f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuad, "looptype", iTween.LoopType.pingPong));
				iTween.ScaleTo (GameObject.Find ("sh44"), iTween.Hash ("x", 0.65f, "y", 0.6500f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutQuad, "looptype", iTween.LoopType.pingPong));
		
		}

		/// <summary>
		/// Undoes popup for all eleven pieces, hidden ones included. Tweens stop first because a
		/// running pingPong scale tween would keep writing localScale and override the resting
		/// scales set at the end.
		/// </summary>
		void stoppopup ()
		{
				iTween.Stop (GameObject.Find ("sh11"));
				iTween.Stop (GameObject.Find ("sh12"));
				iTween.Stop (GameObject.Find ("sh13"));
				iTween.Stop (GameObject.Find ("sh21"));
				iTween.Stop (GameObject.Find ("sh31"));
				iTween.Stop (GameObject.Find ("sh32"));
				iTween.Stop (GameObject.Find ("sh33"));
				iTween.Stop (GameObject.Find ("sh41"));
				iTween.Stop (GameObject.Find ("sh42"));
				iTween.Stop (GameObject.Find ("sh43"));
				iTween.Stop (GameObject.Find ("sh44"));

				GameObject.Destroy (GameObject.Find ("sh11").GetComponent<Drag> ());
				GameObject.Destroy (GameObject.Find ("sh12").GetComponent<Drag> ());
				GameObject.Destroy (GameObject.Find ("sh13").GetComponent<Drag> ());
				GameObject.Destroy (GameObject.Find ("sh21").GetComponent<Drag> ());
				GameObject.Destroy (GameObject.Find ("sh31").GetComponent<Drag> ());
				GameObject.Destroy (GameObject.Find ("sh32").GetComponent<Drag> ());
				GameObject.Destroy (GameObject.Find ("sh33").GetComponent<Drag> ());
				GameObject.Destroy (GameObject.Find ("sh41").GetComponent<Drag> ());
				GameObject.Destroy (GameObject.Find ("sh42").GetComponent<Drag> ());
				GameObject.Destroy (GameObject.Find ("sh43").GetComponent<Drag> ());
				GameObject.Destroy (GameObject.Find ("sh44").GetComponent<Drag> ());

				GameObject.Find ("sh11").transform.localScale = new Vector3 (0.650f, 0.650f, 0);
				GameObject.Find ("sh12").transform.localScale = new Vector3 (0.650f, 0.650f, 0);
				GameObject.Find ("sh13").transform.localScale = new Vector3 (0.650f, 0.650f, 0);
				GameObject.Find ("sh21").transform.localScale = new Vector3 (0.400f, 0.400f, 0);
				GameObject.Find ("sh31").transform.localScale = new Vector3 (0.500f, 0.500f, 0);
				GameObject.Find ("sh32").transform.localScale = new Vector3 (0.500f, 0.500f, 0);
				GameObject.Find ("sh33").transform.localScale = new Vector3 (0.500f, 0.500f, 0);
				GameObject.Find ("sh41").transform.localScale = new Vector3 (0.700f, 0.700f, 0);
				GameObject.Find ("sh42").transform.localScale = new Vector3 (0.500f, 0.500f, 0);
				GameObject.Find ("sh43").transform.localScale = new Vector3 (0.500f, 0.500f, 0);
				GameObject.Find ("sh44").transform.localScale = new Vector3 (0.500f, 0.500f, 0);
		
		}

		/// <summary>
		/// Alpha 0 hides the text but leaves it active.
		/// </summary>
		void texteffect2 ()
		{
				GameObject.Find ("text").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("shadow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				// test1 to test5 mark which step is active.
				GameManager.Instance.test1 = true;
				popup ();
		}

		/// <summary>
		/// The yee sound plays on every call, but step one ends only when woodcounter1 is exactly
		/// 3; any other count leaves everything as it was.
		/// </summary>
		public void shadow1 ()
		{
				GameObject.Find ("yee").GetComponent<AudioSource> ().Play ();
				if (GameManager.Instance.woodcounter1 == 3) { 
						GameManager.Instance.test1 = false;
						task ();
						// Pieces are hidden with alpha 0 rather than deactivated because popup and
						// stoppopup still find all eleven by name in later steps, and Find skips
						// inactive objects.
						GameObject.Find ("shadow1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
						GameObject.Find ("sh11").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
						GameObject.Find ("sh12").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
						GameObject.Find ("sh13").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
						// Every finished piece, in every step, goes to this same point (7.55,
						// 1.54).
						GameObject.Find ("sh11").transform.localPosition = new Vector3 (7.552546f, 1.536535f, 0f);
						GameObject.Find ("sh12").transform.localPosition = new Vector3 (7.552546f, 1.536535f, 0f);
						GameObject.Find ("sh13").transform.localPosition = new Vector3 (7.552546f, 1.536535f, 0f);
						// stoppopup only resets scale, so the positions just set stay in place.
						stoppopup ();
						GameObject.Find ("dragwood1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
						GameObject.Find ("dragwood1").AddComponent<Drag> ();
						iTween.ScaleTo(GameObject.Find("dragwood1"),iTween.Hash("x",1.9f,"y",1.9f,"time",0.5f,"easetype",iTween.EaseType.easeInOutQuad,"looptype",iTween.LoopType.pingPong));
				}
		}

		public void drageffect2 ()
		{
				GameObject.Find ("yee").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("dragwood1").transform.localScale = new Vector3 (0, 0, 0);
				GameObject.Find ("barwood1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("shadow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameManager.Instance.test2 = true;
				popup ();
		}

		/// <summary>
		/// Unlike the other shadow methods there is no counter check and no yee sound, so the first
		/// call ends step two.
		/// </summary>
		public void shadow2 ()
		{
				GameManager.Instance.test2 = false;
				task ();
				GameObject.Find ("shadow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("sh21").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("sh21").transform.localPosition = new Vector3 (7.552546f, 1.536535f, 0f);
				stoppopup ();
				GameObject.Find ("dragwood2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		
		// After a 0.8 second delay the machine slides in over 0.5 seconds; oncompletetarget makes
		// iTween call effect5 by name on this object, about 1.3 seconds after shadow2.
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("x",1.227408f,"y",-1.769831f,"time",0.5f,"delay",0.8f,"easeType",iTween.EaseType.easeOutExpo,"oncomplete","effect5","oncompletetarget",gameObject)); 
	
}

	/// <summary>
	/// The machine gets its Drag only once it has arrived, not during the slide.
	/// </summary>
	void effect5()
	{
				GameObject.Find ("machine").AddComponent<Drag> ();
				iTween.ScaleTo(GameObject.Find("machine"),iTween.Hash("x",1.4f,"y",1.4f,"time",0.5f,"easetype",iTween.EaseType.easeInOutQuad,"looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Moves the machine to its first work spot in 0.5 seconds, then calls machineeffect2 by name,
	/// so renaming it breaks the callback.
	/// </summary>
	public void machineeffect ()
	{
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("x",-0.05353785f,"y",1.09796f,"time",0.5f,"delay",0f,"easeType",iTween.EaseType.easeOutExpo,"oncomplete","machineeffect2","oncompletetarget",gameObject)); 

	}
	
	/// <summary>
	/// A pingPong rotation to -15 degrees in 0.1 second legs makes a fast shake, with sound and
	/// particles alongside, until wait1 stops it.
	/// </summary>
	void machineeffect2 ()
	{
			iTween.RotateTo (GameObject.Find ("machine"), iTween.Hash ("z", -15f, "time", 0.1f,"delay",0f, "easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			GameObject.Find ("machinesound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("machinparticals").GetComponent<ParticleSystem> ().Play ();
			StartCoroutine ("wait1");

	}

		/// <summary>
		/// Runs two work cycles and then returns to the step flow. From its start: hole1 at 1.8 s,
		/// move to the second spot at 2.1 s, shaking again at 2.4 s, hole2 at 4.2 s, exit move at
		/// 4.5 s, dragwood2 offered at 4.9 s.
		/// </summary>
		IEnumerator wait1 ()
		{
				yield return new WaitForSeconds (1.8f);
				GameObject.Find ("hole1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("machinesound").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("machinparticals").GetComponent<ParticleSystem> ().Stop ();
				// iTween.Stop freezes the shake mid-swing, so the rotation is set back to 5
				// degrees explicitly; without it the machine keeps whatever angle the shake
				// reached.
				iTween.Stop(GameObject.Find("machine"));
				GameObject.Find ("machine").transform.localRotation = Quaternion.Euler (0, 0, 5f);
				yield return new WaitForSeconds (0.3f);
				iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("x",0.7303252f,"y",1.117078f,"time",0.2f,"delay",0f,"easeType",iTween.EaseType.easeOutExpo)); 

				yield return new WaitForSeconds (0.3f);
				iTween.RotateTo (GameObject.Find ("machine"), iTween.Hash ("z", -15f, "time", 0.1f,"delay",0f, "easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
				GameObject.Find ("machinesound").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("machinparticals").GetComponent<ParticleSystem> ().Play ();
				yield return new WaitForSeconds (1.8f);
				GameObject.Find ("hole2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("machinesound").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("machinparticals").GetComponent<ParticleSystem> ().Stop ();
			iTween.Stop(GameObject.Find("machine"));
			GameObject.Find ("machine").transform.localRotation = Quaternion.Euler (0, 0, 5f);

		
				yield return new WaitForSeconds (0.3f);
				// The 0.2 second exit move finishes before the 0.4 second wait ends and task
				// plays.
				iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("x",7.326243f,"y",-0.4506477f,"time",0.2f,"delay",0f,"easeType",iTween.EaseType.easeOutExpo)); 

				yield return new WaitForSeconds (0.4f);
				task ();
				GameObject.Find ("dragwood2").AddComponent<Drag> ();
				iTween.ScaleTo(GameObject.Find("dragwood2"),iTween.Hash("x",1.9f,"y",1.9f,"time",0.5f,"easetype",iTween.EaseType.easeInOutQuad,"looptype",iTween.LoopType.pingPong));

		
}

	public void drageffect3 ()
	{
				GameObject.Find ("yee").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("dragwood2").transform.localScale = new Vector3 (0, 0, 0);
				GameObject.Find ("barwood2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("shadow3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameManager.Instance.test3 = true;
				popup ();
		}

		/// <summary>
		/// Ends step three when woodcounter2 is exactly 3; otherwise only the sound plays.
		/// </summary>
		public void shadow3 ()
		{
				GameObject.Find ("yee").GetComponent<AudioSource> ().Play ();
				if (GameManager.Instance.woodcounter2 == 3) {
						GameManager.Instance.test3 = false;
						task ();
						GameObject.Find ("shadow3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
						GameObject.Find ("sh31").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
						GameObject.Find ("sh32").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
						GameObject.Find ("sh33").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
						GameObject.Find ("sh31").transform.localPosition = new Vector3 (7.552546f, 1.536535f, 0f);
						GameObject.Find ("sh32").transform.localPosition = new Vector3 (7.552546f, 1.536535f, 0f);
						GameObject.Find ("sh33").transform.localPosition = new Vector3 (7.552546f, 1.536535f, 0f);
						stoppopup ();
						GameObject.Find ("dragwood3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
						GameObject.Find ("dragwood3").AddComponent<Drag> ();
						iTween.ScaleTo(GameObject.Find("dragwood3"),iTween.Hash("x",1.9f,"y",1.9f,"time",0.5f,"easetype",iTween.EaseType.easeInOutQuad,"looptype",iTween.LoopType.pingPong));
				}
		}

		public void drageffect4 ()
		{
				GameObject.Find ("yee").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("dragwood3").transform.localScale = new Vector3 (0, 0, 0);
				GameObject.Find ("barwood3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("shadow4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameManager.Instance.test4 = true;
				popup ();
		}

		/// <summary>
		/// Step four needs woodcounter3 to be exactly 4; it has four pieces, sh41 to sh44, where
		/// steps one and three have three each.
		/// </summary>
		public void shadow4 ()
		{
				GameObject.Find ("yee").GetComponent<AudioSource> ().Play ();
				if (GameManager.Instance.woodcounter3 == 4) {
						GameManager.Instance.test4 = false;
						task ();
						GameObject.Find ("shadow4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
						GameObject.Find ("sh41").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
						GameObject.Find ("sh42").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
						GameObject.Find ("sh43").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
						GameObject.Find ("sh44").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
						GameObject.Find ("sh41").transform.localPosition = new Vector3 (7.552546f, 1.536535f, 0f);
						GameObject.Find ("sh42").transform.localPosition = new Vector3 (7.552546f, 1.536535f, 0f);
						GameObject.Find ("sh43").transform.localPosition = new Vector3 (7.552546f, 1.536535f, 0f);
						GameObject.Find ("sh44").transform.localPosition = new Vector3 (7.552546f, 1.536535f, 0f);
						stoppopup ();
						GameObject.Find ("dragwood4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
						GameObject.Find ("dragwood4").AddComponent<Drag> ();
						iTween.ScaleTo(GameObject.Find("dragwood4"),iTween.Hash("x",1.9f,"y",1.9f,"time",0.5f,"easetype",iTween.EaseType.easeInOutQuad,"looptype",iTween.LoopType.pingPong));
				}
		}

		/// <summary>
		/// No shadow or popup follows, so no pieces reopen; after 0.6 seconds the next object
		/// slides to (2.35, 2.82) over 0.5 seconds, once, as looptype is none.
		/// </summary>
		public void drageffect5 ()
		{
				GameObject.Find ("dragwood4").transform.localScale = new Vector3 (0, 0, 0);
				GameObject.Find ("barwood4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				task();
				iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",2.352577f,"y",2.82204f,"delay",0.6f,"time",0.5f,"easetype",iTween.EaseType.easeInOutCubic,"looptype",iTween.LoopType.none));
			
		}

	private void NextBTN ()
	{

				// Loads the scene one build index above the current one, so build order decides
				// which scene follows.
				Application.LoadLevel (Application.loadedLevel + 1);
	}

		/// <summary>
		/// Success feedback for a finished step: shadow1, shadow3, shadow4 and drageffect5 call it
		/// once each, and step two calls it twice, in shadow2 and at the end of wait1.
		/// </summary>
		void task ()
		{
				GameObject.Find ("taskparticals").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("welldone").GetComponent<AudioSource> ().Play ();
		}

		void Update ()
		{

		}

}
