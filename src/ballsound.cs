/*
 * Plays a ball's collision sound with fading volume: 0.7, then 0.4, then 0.2, after which the ball
 * stays silent.
 */
using UnityEngine;
using System; using System.Collections; using System.Collections.Generic;
[Serializable]
public class ballsound: MonoBehaviour {
	public AudioClip collisionSound;
	public static bool volumeUp;
	private byte play;
	public virtual void Start() {
		volumeUp = false;
	}
	
	public virtual void OnCollisionEnter() {
		// volumeUp is shared by all balls and set on game over; it restarts the sequence so every
		// collision plays at 0.7.
		if (volumeUp) {
			play = 0;
		}
		
		audio.clip = this.collisionSound;
		if (play == 1) {
			audio.volume = 0.4F;
		} else {
			if (play == 2) {
				audio.volume = 0.2F;
			} else {
				if ((play == 0)) {
					audio.volume = 0.7F;
				} else {
					play = 5;
				}
			}
		}
		if ( !audio.isPlaying && play <= 2) {
			play++;
			audio.Play();
		}
	}
}
