using UnityEngine;

/// <summary>
/// Sits on the machine head ("light1") and moves it with the on-screen joystick. Robot4 shows the
/// joystick when the plate arrives and turns this off once every part is reached.
/// </summary>
public class MachineControls : MonoBehaviour {

	public float speed = 3f;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		transform.position = transform.position + new Vector3 (Input.GetAxis ("Horizontal"), Input.GetAxis ("Vertical"), 0f) * speed * Time.deltaTime;
	}
}
