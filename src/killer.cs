/*
 * Trigger that destroys each ball entering it and takes a life from the lives text. Once lives
 * read 0, the next escape shows You Lost! and stops the timer's winLost, tap handling, spawning
 * and each remaining ball's zlock. It also sets ballsound.volumeUp.
 */
using UnityEngine;
using System; using System.Collections; using System.Collections.Generic;
[Serializable]
public class killer: MonoBehaviour {
	public GUIText lives;
	public GUIText time;
	public GameObject container;
	public GUIText winText;
	public static bool enable = true;
	public virtual void Start() {
		enable = true;
	}
	public virtual void OnTriggerEnter(Collider collider) {
		if(killer.enable) {
			Destroy(collider.transform.gameObject);
			// With 3 lives, three escapes reach 0 and the fourth ends the game.
			if (Int32.Parse(lives.text)>0) {
				lives.text = "" + (Int32.Parse(lives.text)-1);
			} else {
				winText.text = "You Lost!";
				winText.enabled = true;
				time.GetComponent<winLost>().enabled = false;
				Camera.main.GetComponent<clickdetecting>().enabled = false;
				this.container.GetComponent<instantiate>().enabled = false;
				foreach (Transform item in container.transform) {
					item.gameObject.GetComponent<zlock>().enabled = false;
				}
				ballsound.volumeUp = true;
			}
		}
	}
}
