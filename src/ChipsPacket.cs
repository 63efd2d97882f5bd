/*
 * Carries the packet along the path "path1" in 5.5 seconds after a 0.5-second delay, then destroys
 * it on completion.
 */
using UnityEngine;

public class ChipsPacket : MonoBehaviour {



	void Start () {
		
		iTween.MoveTo (gameObject, iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 5.5f, "delay",0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none, "oncomplete", "PacketEffect", "oncompletetarget", gameObject));

		
	}

	void PacketEffect(){

		Destroy ( gameObject );
	}

	void Update () {

	}
}
