using UnityEngine;

/// <summary>
/// Tilts the object by 5 degrees, then turns it toward z -15000 at speed 20, which keeps it
/// spinning for a long time.
/// </summary>
public class Rotation : MonoBehaviour {

		// Use this for initialization
		void Start () {
			gameObject.transform.Rotate (new Vector3(0f,0f,5f));
	     iTween.RotateTo(gameObject,iTween.Hash("z",-15000f,"speed",20f,"easeType",iTween.EaseType.linear));
		}
	
		// Update is called once per frame
		void Update () {
	
		}
}
