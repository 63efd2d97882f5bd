/*
 * Pulses the object's x and y scale to 1.06 and back, half a second each way, without end.
 */
using UnityEngine;

public class PlayButtonTween : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{
				iTween.ScaleTo(gameObject, iTween.Hash(
						"scale", new Vector3(1.06f, 1.06f, 0.0f), "time",0.5f, "easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
		}
}
