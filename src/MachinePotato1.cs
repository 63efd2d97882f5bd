/*
 * Converts objects that reach the machine. When this object collides with p1collider, it spawns a
 * random potato at its own local position and destroys itself. Its trigger destroys potato2-tagged
 * objects and reports them to Potato5.BlackPotatoes2. It also gives red and orange packets their
 * sealed sprite and a ChipsPacket2 component, which makes them tappable.
 */
using UnityEngine;

public class MachinePotato1 : MonoBehaviour {

	int potatono;
	int packetno;

	// Use this for initialization
	void Start () {

		potatono = 0;
	
	}
	
	void OnCollisionEnter2D(Collision2D other) {    
		if (other.transform.name == "p1collider") {


			// Rolls 1 and 4 spawn potato4, and rolls 2 and 3 spawn potato2. While Potato5.gamerunning
			// is true, each also adds a second potato (potato3 or potato1).
			potatono = Random.Range(1, 5);

			if(potatono == 1){
				GameObject potato = Instantiate(Resources.Load("potato4",typeof(GameObject))) as GameObject;
				// Copying localPosition places the spawned potato where this object was, while the
				// second potato keeps its prefab position.
				potato.transform.localPosition = gameObject.transform.localPosition;

				if (Potato5.gamerunning) {
						GameObject potato2 = Instantiate (Resources.Load ("potato3", typeof(GameObject))) as GameObject;
				}


			}
			if(potatono == 2){
				GameObject potato = Instantiate(Resources.Load("potato2",typeof(GameObject))) as GameObject;
				potato.transform.localPosition = gameObject.transform.localPosition;
				if (Potato5.gamerunning) {
					GameObject potato2 = Instantiate (Resources.Load ("potato1", typeof(GameObject))) as GameObject;
				}
			}

			if(potatono == 3){
				GameObject potato = Instantiate(Resources.Load("potato2",typeof(GameObject))) as GameObject;
				potato.transform.localPosition = gameObject.transform.localPosition;
				if (Potato5.gamerunning) {
					GameObject potato2 = Instantiate (Resources.Load ("potato1", typeof(GameObject))) as GameObject;
				}
			}

			if(potatono ==4){
				GameObject potato = Instantiate(Resources.Load("potato4",typeof(GameObject))) as GameObject;
				potato.transform.localPosition = gameObject.transform.localPosition;
				if (Potato5.gamerunning) {
					GameObject potato2 = Instantiate (Resources.Load ("potato3", typeof(GameObject))) as GameObject;
				}
			}

			if(potatono == 5){
				GameObject potato = Instantiate(Resources.Load("potato2",typeof(GameObject))) as GameObject;
				potato.transform.localPosition = gameObject.transform.localPosition;
				if (Potato5.gamerunning) {
					GameObject potato2 = Instantiate (Resources.Load ("potato1", typeof(GameObject))) as GameObject;
				}
			}

			// Because this object destroys itself after spawning, each one converts only once.
			Destroy ( gameObject );
		}

	}


	void OnTriggerEnter2D(Collider2D other) {    
		if (other.GetComponent<BoxCollider2D>().tag=="potato2") {
			Destroy(other.gameObject );
			
			GameObject.Find ("Potato5").GetComponent<Potato5>().BlackPotatoes2();

			
		}

		if (other.GetComponent<BoxCollider2D>().tag=="redpacket") {
			// The sealed sprite is looked up by name, so the packet's sprite collection must
			// contain a sprite with this exact name.
			other.gameObject.GetComponent<tk2dSprite>().SetSprite(other.gameObject.GetComponent<tk2dSprite>().GetSpriteIdByName("sealed"));
			// AddComponent adds ChipsPacket2 each time, so a packet that enters the trigger again
			// gets another copy.
			other.gameObject.AddComponent<ChipsPacket2>();
		}

		if (other.GetComponent<BoxCollider2D>().tag=="orangepacket") {
			// Orange packets take a differently named sealed sprite but the same tap behaviour.
			other.gameObject.GetComponent<tk2dSprite>().SetSprite(other.gameObject.GetComponent<tk2dSprite>().GetSpriteIdByName("sealed copy 2"));
			other.gameObject.AddComponent<ChipsPacket2>();
		}
    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
