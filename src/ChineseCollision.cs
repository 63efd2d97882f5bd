using UnityEngine;

/// <summary>
/// Sits on the machine head ("light1"). Counts the parts the head reaches, in the order of
/// Robot4's arrays: only the part that pulses counts. Robos[n] is the pulsing part to reach,
/// Robos2[n] the finished part that takes its place, Robos3[n] the raw piece it replaces and
/// Robotarrows[n] its arrow. At the last part Robot4 ends the task.
/// </summary>
public class ChineseCollision : MonoBehaviour {

	public static int robocounter = 0;

	void OnTriggerEnter2D(Collider2D other){
		Robot4 robot = GameObject.Find ("Robot4").GetComponent<Robot4> ();
		if (other.gameObject == robot.Robos [robocounter]) {
			GameObject.Find ("funnysound").GetComponent<AudioSource> ().Play ();
			iTween.Stop (robot.Robos [robocounter]);
			robot.Robos [robocounter].SetActive (false);
			robot.Robos2 [robocounter].SetActive (true);
			robot.Robos3 [robocounter].SetActive (false);
			robot.Robotarrows [robocounter].GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			robocounter++;
			if (robocounter == robot.Robos.Length) {
				robot.roboteffect ();
			} else {
				robot.Robotarrows [robocounter].GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				// The next part pulses as Robos[0] does from Robot4's Start.
				iTween.ScaleTo(robot.Robos [robocounter],iTween.Hash("x",.82f,"y",.82f ,"time",.5f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
			}
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
