/*
 * Spins the object at fixed degrees per second around each axis, starting aligned with its parent.
 */
using UnityEngine;
using System; using System.Collections; using System.Collections.Generic;
[Serializable]
public class ObjectSpin: MonoBehaviour {
	public float DegreesX;
	public float DegreesY;
	public float DegreesZ;
	public virtual void  Start (){
		transform.localRotation = Quaternion.identity;
	}
	
	public virtual void  Update (){
		// Scaling by deltaTime keeps the rate frame-rate independent, e.g. DegreesY 90 turns a
		// quarter per second.
		transform.Rotate(DegreesX*Time.deltaTime, DegreesY*Time.deltaTime, DegreesZ*Time.deltaTime);
	}
}
