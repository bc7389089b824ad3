/*
 * Gives a one-time preview of a card: finds the sibling shadow plane under the same parent, plays
 * reveal, hides the shadow, waits, plays hide, restores the shadow, then removes this component.
 */
using UnityEngine;
using System.Collections;

public class cardReveal : MonoBehaviour {

	private GameObject thisShadowPlane; 
		
	public IEnumerator Start(){
		//optain the shadowPlane gameobject 
		Component[] findShadowPlane = gameObject.transform.parent.gameObject.GetComponentsInChildren(typeof(Transform));
		
		//loop through all children 
		foreach (Component shadowPlane in findShadowPlane) { 
				if (shadowPlane.gameObject.name == "shadowPlane(Clone)"){
					thisShadowPlane = shadowPlane.gameObject;
				}
		}
	
		yield return StartCoroutine("reveal");
		Destroy (this);
	}
	
	public IEnumerator reveal(){
		yield return new WaitForSeconds(1f);
		animation.Play("reveal");
		yield return new WaitForSeconds(0.2f);
		thisShadowPlane.renderer.enabled = false;
		yield return new WaitForSeconds(animation["reveal"].length);
		yield return new WaitForSeconds(1.5f);
		animation.Play("hide"); 
		// The shadow comes back before hide ends, at 1/1.2 of its length.
		yield return new WaitForSeconds(animation["hide"].length/1.2f);
		thisShadowPlane.renderer.enabled = true;

	}
}
