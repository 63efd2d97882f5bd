/*
 * Acts as a trigger that spawns a new packet from Resources each time a packet enters. A red
 * packet always yields an orange one, and an orange packet yields red or orange at random. No
 * position is set, so new packets appear at the prefab's position.
 */
using UnityEngine;

public class ChipsPacket3 : MonoBehaviour {

	int packetno;

	// Use this for initialization
	void Start () {

		packetno = 0;
	
	}
	
	void OnTriggerEnter2D(Collider2D other) {    

		if (other.GetComponent<BoxCollider2D>().tag=="redpacket") {


			GameObject packet = Instantiate(Resources.Load("orangepacket",typeof(GameObject))) as GameObject;


		}
	

		if (other.GetComponent<BoxCollider2D>().tag=="orangepacket") {


			// Random.Range with int arguments excludes the upper bound, so packetno is 1 to 4: odd
			// rolls spawn red, even rolls orange.
			packetno = Random.Range (1, 5);

			if(packetno==1){
				GameObject packet = Instantiate(Resources.Load("redpacket",typeof(GameObject))) as GameObject;
			}
			if(packetno==2){
				GameObject packet = Instantiate(Resources.Load("orangepacket",typeof(GameObject))) as GameObject;
			}

			if(packetno==3){
				GameObject packet = Instantiate(Resources.Load("redpacket",typeof(GameObject))) as GameObject;
			}
			if(packetno==4){
				GameObject packet = Instantiate(Resources.Load("orangepacket",typeof(GameObject))) as GameObject;
			}

			if(packetno==5){
				GameObject packet = Instantiate(Resources.Load("redpacket",typeof(GameObject))) as GameObject;
			}

		

		}
    

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
