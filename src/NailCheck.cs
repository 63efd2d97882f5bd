using UnityEngine;

/// <summary>
/// Carries only nailnumber; the class itself has no behaviour.
/// </summary>
public class NailCheck : MonoBehaviour {
	public int nailnumber;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
