using UnityEngine; 
using System.Collections;
using System.Linq;

public class winLost : MonoBehaviour {
	public GUIText scores; 
	// variable to display wining/losing text
	public GUIText winText;
	public GameObject container; 
	public GameObject particle; 

	private float reactionTime; 

	// Main function
	public void Update (){
		reactionTime += Time.deltaTime;
		float countDown = Mathf.Floor(reactionTime);
		guiText.text = "" + (180 - countDown);
		// when timer hits zero
		if (int.Parse(guiText.text) <= 0 && int.Parse(scores.guiText.text) >= 7000){
			//  display winning text
			winText.enabled = true;
			// turns off card controls
			(Camera.main.GetComponent("clickdetecting") as MonoBehaviour).enabled = false;
			// turns off card spwaning
			(container.GetComponent("instantiate") as MonoBehaviour).enabled = false;
			
			StartCoroutine(Destroying());
			enabled = false;
		}
		
		// when timer ends but socres is not above 7000
		else if (int.Parse(guiText.text) <= 0 && int.Parse(scores.guiText.text) < 7000){
			winText.guiText.text = "You lost! You haven't collected 3000";
			winText.enabled = true;
			killer.enable = false; 
			(Camera.main.GetComponent("clickdetecting") as MonoBehaviour).enabled = false;
			// loop through all balls and disable their z axis locking script
			foreach (Transform child in container.transform) {
				
				(child.gameObject.GetComponent("zlock") as MonoBehaviour).enabled = false;
			}
			// turns off card spwaning
			(container.GetComponent("instantiate") as MonoBehaviour).enabled = false;
			
			//turn on audio volume to one
			ballsound.volumeUp = true;

			enabled = false;
		}
	}
	
	public IEnumerator Destroying(){
		// loops through all the chilren gameObject
		// then destroys them
		foreach (Transform child in container.transform.Cast<Transform>().ToList()) { 
			Destroy(child.gameObject);
			
			//variables for modifying colors of each circle
			Color[] modifiedColors = this.particle.GetComponent<ParticleAnimator>().colorAnimation;
			modifiedColors[0] = child.renderer.material.color;
			modifiedColors[1] = child.renderer.material.color;
			modifiedColors[2] = child.renderer.material.color;
			modifiedColors[3] = child.renderer.material.color;
			modifiedColors[4] = child.renderer.material.color;
			this.particle.GetComponent<ParticleAnimator>().colorAnimation = modifiedColors; 
			
			Instantiate(this.particle, child.transform.position, child.transform.rotation);
			yield return new WaitForSeconds(1.5f);
		}
		enabled = false;
	}
}
