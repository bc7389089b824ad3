/*
 * Each frame, shows the bet field on this object's GUIText after "BET".
 */
using UnityEngine;

public class GUIbet : MonoBehaviour {
	public int bet;
				public void Update () {
				
			
			guiText.text = "BET" + " " + bet;
				
		
		}
}
