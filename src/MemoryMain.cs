/*
 * Tells MemoryPuzzle the layer its cards go on; valid while that is a layer number, 0 to 31.
 */
using UnityEngine;

public class MemoryMain : MonoBehaviour {

	public int layerMask;

	public bool isValid {
		get {
			return layerMask >= 0 && layerMask <= 31;
		}
	}
}
