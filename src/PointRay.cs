/*
 * Casts a ray straight ahead on demand and adds the PointValue of the struck object to the saved
 * credit total.
 */
using UnityEngine;

public class PointRay : MonoBehaviour {


	[HideInInspector]
	public RaycastHit hit;
	public int pointVal;
	private GameObject hitObj;

	public int GetScore() {
		Ray ray = new Ray(gameObject.transform.position, Vector3.forward);
		hit = new RaycastHit();
		if (Physics.Raycast(ray, out hit, 100f)) {
			//hit the wheel
			hitObj = hit.collider.gameObject;
			pointVal = hitObj.GetComponent<PointValue>().pointVal;
			ScoreManipulator.score += pointVal;
			PreviewLabs.PlayerPrefs.SetInt("score",ScoreManipulator.score);
			PreviewLabs.PlayerPrefs.Flush ();
		}
		// On a miss nothing is added, and the value from the previous hit is returned again.
		return pointVal;
	}
}
