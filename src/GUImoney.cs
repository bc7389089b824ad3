/*
 * Each frame, shows the money field on this object's GUIText after "MONEY".
 */
using UnityEngine;

public class GUImoney : MonoBehaviour {
	public int money;
				public void Update () {
				
			
			guiText.text = "MONEY" + " " + money;
				
		
		}
}
