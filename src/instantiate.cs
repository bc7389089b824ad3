/*
 * Every instantiateSpeed seconds, spawns a random prefab from ballsArray at a random x and the
 * spawner's height. Each ball is parented here, so scans of this object's children find it.
 */
using UnityEngine;
using System; using System.Collections; using System.Collections.Generic;
[Serializable]
public class instantiate: MonoBehaviour {
	public Transform[] ballsArray;
	public float instantiateSpeed ;
	private float time;
	public instantiate() {
		instantiateSpeed = 0.3f;
	}
	public virtual void Update () {
		time = time + Time.deltaTime;
		if (time >= this.instantiateSpeed){
			// e.g. with 3 prefabs, -0.4 to 2.4 rounds to index 0, 1 or 2.
			float rarity = Mathf.Round(UnityEngine.Random.Range(-0.4f, this.ballsArray.Length - 0.6f));
			Transform newObject = (Transform)Instantiate(this.ballsArray[(int) rarity], new Vector3(UnityEngine.Random.Range(-0.8f, 1.3f), this.transform.position.y, 0), this.transform.rotation);
			newObject.parent = this.transform;
			time = 0;
		}
	}
}
