/*
 * Each frame, writes the pointD field as plain text to this object's GUIText.
 */
using UnityEngine;

public class GUIdealer : MonoBehaviour {
	public int pointD;
				public void Update () {
				
			
			guiText.text = "" + pointD;
				
		
		}
}
