/*
 * Remembers the value of the last wheel segment it entered. On a collision it waits twelve
 * seconds, banks that value as credits and loads the bonus scene.
 */
using UnityEngine;
using System.Collections;


public class SpinnerCollision : MonoBehaviour {

	public int bonus_level;
	
	
	SoundManager soundScript;

	public int ptsVal;

	// Use this for initialization
	void Start()
	{
		soundScript = this.gameObject.GetComponent<SoundManager>();
	
		soundScript.PlaySound(0,true,0.5f);

	}

	void OnTriggerEnter(Collider other) {
		// Each trigger entry overwrites the value, so the segment entered last before the delay
		// ends is the one paid.
		ptsVal = other.gameObject.GetComponent<PointValue>().pointVal;
		}

	void OnCollisionEnter(Collision collision) {
		
		audio.Play();
		StartCoroutine("SpinWheel");

	}

	IEnumerator SpinWheel() {
		yield return new WaitForSeconds(12);
		ScoreManipulator.score += ptsVal;
		PreviewLabs.PlayerPrefs.SetInt("score", ScoreManipulator.score);
		PreviewLabs.PlayerPrefs.Flush();
		// bonus_level is a build index, not a scene name.
		Application.LoadLevel(bonus_level);
		}

}
