/*
 * Trigger that destroys each entering red packet and reports it to Potato9.lifemethod.
 */
using UnityEngine;

public class ChipsPacket4 : MonoBehaviour {


	void Start () {


	}

	void OnTriggerEnter2D(Collider2D other) {    

		if (other.GetComponent<BoxCollider2D> ().tag == "redpacket") {

			Destroy(other.gameObject );


			GameObject.Find ("Potato9").GetComponent<Potato9> ().lifemethod ();

		}

	}

	void Update () {

	}
}
