/*
 * Base behaviour that subscribes OnPinch and OnDragging to the static Gesture events while enabled
 * and unsubscribes on disable; subclasses override the empty virtual handlers.
 */
using UnityEngine;
using System; using System.Collections; using System.Collections.Generic;
[Serializable]
public class Listener: MonoBehaviour {
	public virtual void  Start () {
	

	}
	public virtual void  OnEnable(){
		Gesture.onPinchE                  += new Gesture.PinchHandler(OnPinch);
		Gesture.onDraggingE += new  Gesture.DraggingHandler(OnDragging);
		
	}
	
	public virtual void  OnDisable(){
		// A fresh delegate still removes the earlier one, since delegates compare equal by target
		// and method.
		Gesture.onPinchE                  -= new Gesture.PinchHandler(OnPinch);
		Gesture.onDraggingE -= new  Gesture.DraggingHandler(OnDragging);
	}
	
	public virtual void  Update (){

	}

	public virtual void  OnDragging ( DragInfo dir  ){
	}

	public virtual void  OnPinch ( float val  ){
	}
}
