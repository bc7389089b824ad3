/*
 * Every frame casts a ray backward. While it strikes a collider tagged "Cube", it plays its sound
 * and saves the raised credit total.
 */
using UnityEngine;

public class PointValue : MonoBehaviour {

	public int pointVal;


	// Update is called once per frame
	void Update ()
	{

		Ray ray = new Ray(gameObject.transform.position, Vector3.back);
		
		RaycastHit hit;
		

		if (Physics.Raycast(ray, out hit, 100f))
		{
			if(hit.collider.tag == "Cube")
				{
				if(!audio.isPlaying) audio.Play();
					// Adds double the value on each frame of contact, so a pointVal of 5 gives 10
					// credits per frame.
					ScoreManipulator.score = ScoreManipulator.score + pointVal + pointVal;
					PreviewLabs.PlayerPrefs.SetInt("score", ScoreManipulator.score);
					PreviewLabs.PlayerPrefs.Flush();
				}

		}

		Debug.DrawRay(ray.origin, ray.direction);
	}
}
