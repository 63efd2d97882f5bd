/*
 * Rotates its object about a named axis half a second after slideEffect starts, then removes the
 * component once the given time has passed. The static isSlideEffectDone, shared by every
 * instance, is cleared at the start and set back to true by rotateDone.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour
{
		private float angle;
		private float time;
		private float speed;
		private string axis;
		public static bool isSlideEffectDone = true;

		public SlideEffect (float angle, float time, float speed, string axis)
		{
				this.angle = angle;
				this.time = time;
				this.axis = axis;
				this.speed = speed;
		}

		// Use this for initialization
		void Start ()
		{
		}

		IEnumerator slideEffect (float angle, float time, float speed, string axis)
		{
				isSlideEffectDone = false;
				yield return new WaitForSeconds (0.5f);

				iTween.RotateTo(gameObject, iTween.Hash(
				axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));

				yield return new WaitForSeconds(time);

                Destroy(gameObject.GetComponent<SlideEffect>());
				

		}
		
		/// <summary>
		/// Named as the tween's onComplete; it resets the shared flag whichever instance finished.
		/// </summary>
		public static void rotateDone ()
		{
				isSlideEffectDone = true;
		}
		
		~SlideEffect ()
		{
				angle = 0.0f;
				speed = 0.0f;
				time = 0.0f;
				axis = null;
		}

		// Update is called once per frame
		void Update ()
		{
	
		}
}
