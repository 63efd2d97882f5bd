/*
 * Keeps one BgSoundController across scene loads: Awake destroys any later copy's object, and the
 * first survives via DontDestroyOnLoad.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {

	private static BgSoundController instance = null;
	
	public static BgSoundController Instance{
				get{
						return instance;
				}

		}

		void Awake () {
				if (instance != null && instance != this) {
						Destroy (this.gameObject);
						return;
				} else {
						instance = this;
				}
				DontDestroyOnLoad (this.gameObject);
		}
}
