/*
 * Clicking this object's collider reloads the current scene, recreating its objects and rerunning
 * their Start methods.
 */
using UnityEngine;
using System; using System.Collections; using System.Collections.Generic;
[Serializable]
public class restart: MonoBehaviour {
	public virtual void OnMouseDown() {
		Application.LoadLevel (Application.loadedLevel);
	}
}
