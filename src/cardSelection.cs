using UnityEngine;
using System.Collections;

//click detection for card selection 
public class cardSelection : MonoBehaviour {
	
	public RaycastHit hit;
	public GameObject particlePoof; 
	public AudioSource matchSound; 
	public AudioSource cardFlipUp; 
	public AudioSource cardFlipDown; 
	public GUIText timeGUI; 
	public GUIText scoreGUI;
	public GUITexture winGUI; 
	public GUITexture loseGUI; 

	public GameObject matchOne;
	public GameObject matchTwo; 
	
	private GameObject thisShadowPlaneOne; 
	private GameObject thisShadowPlaneTwo; 
	
	public object findShadowPlane; 
	public int cardsLeft = 20; 
	public int score = 0;
	
	
	// Use this for initialization
	public void Start () {
		if (Screen.width > 320){
			scoreGUI.pixelOffset = new Vector3(-120, -5);
			timeGUI.pixelOffset = new Vector3(20, -5);
		}
	}
	
	public IEnumerator revealCardOne(){
		matchOne = hit.transform.gameObject;
		
		
		//optain the shadowPlane gameobject 
		findShadowPlane = matchOne.transform.parent.gameObject.GetComponentsInChildren(typeof(Transform));
		
		//loop through all children 
		foreach (object shadowPlane in (IEnumerable)findShadowPlane) { 
				if ((shadowPlane as Transform).gameObject.name == "shadowPlane(Clone)"){
					thisShadowPlaneOne = (shadowPlane as Transform).gameObject;
				}
		}

		matchOne.animation.Play("reveal");
		cardFlipUp.Play();
		yield return new WaitForSeconds(0.2f);
		thisShadowPlaneOne.renderer.enabled = false; 
		yield return new WaitForSeconds(matchOne.animation["reveal"].length);
	}
	
	public IEnumerator revealCardTwo(){
		matchTwo = hit.transform.gameObject;
		
		//optain the shadowPlane gameobject 
		findShadowPlane = matchTwo.transform.parent.gameObject.GetComponentsInChildren(typeof(Transform));
		
		//loop through all children 
		foreach (object shadowPlane in (IEnumerable)findShadowPlane) { 
				if ((shadowPlane as Transform).gameObject.name == "shadowPlane(Clone)"){
					thisShadowPlaneTwo = (shadowPlane as Transform).gameObject;
				}
		}
		
		matchTwo.animation.Play("reveal");
		cardFlipUp.Play();
		yield return new WaitForSeconds(0.2f);
		thisShadowPlaneTwo.renderer.enabled = false; 
		
		// if the objects are the same, then dont run the code bellow 
		if (matchOne == matchTwo){
			yield break;
		}
		
		matchTwo.animation.Play("reveal");
		yield return new WaitForSeconds(0.2f);
		thisShadowPlaneTwo.renderer.enabled = false; 
		
		yield return new WaitForSeconds(hit.transform.gameObject.animation.clip.length);
		
		// if the cards match, destory both and add to score and gui
		if (matchOne.name == matchTwo.name) {
			yield return new WaitForSeconds(0.5f);
			Destroy(matchOne); 
			Destroy(matchTwo);
			
			cardsLeft -= 2;
			
			//creates the poof animation
			//game objects since have to access the object
			GameObject poofOne = Instantiate(particlePoof, matchOne.transform.position, Quaternion.identity) as GameObject;
			GameObject poofTwo = Instantiate(particlePoof, matchTwo.transform.position, Quaternion.identity) as GameObject;
			
			matchSound.Play();
			Destroy(poofOne, 3.5f); 
			Destroy(poofTwo, 3.5f);
		}
		// if they dont match, turn around cards and reset their scale
		else{
			yield return new WaitForSeconds(0.5f);
			matchOne.animation.Play("hide"); 
			matchTwo.animation.Play("hide");
			
			cardFlipDown.Play();
			
			yield return new WaitForSeconds(matchTwo.animation["hide"].length/1.2f);
		    thisShadowPlaneOne.renderer.enabled = true; 
		    thisShadowPlaneTwo.renderer.enabled = true; 
		}
		
		// set both match ONE/TWO to null;
		matchOne = null;
		matchTwo = null;
	}
	
	// game won 
	public IEnumerator gameWon(){		
	  	winGUI.gameObject.active = true; 
	  	matchSound.pitch = 0.5f;
			matchSound.Play();
	  	yield return new WaitForSeconds(3);
	  	Destroy(this);
	  	Application.LoadLevel("2");
	}
	
	// if the time runs out
	public IEnumerator gameLost(){
		loseGUI.gameObject.active = true;
		yield return new WaitForSeconds(1);
		Application.LoadLevel("02luckylep");
	}
	
	// Main function
	public IEnumerator Main() {
		//forever loop
		while(true){
			// this is the check for mouse being clicked 
			var ray  = Camera.main.ScreenPointToRay(Input.mousePosition);
			if ( Input.GetMouseButtonDown(0) && Physics.Raycast (ray  , out hit, 100.0f) ){
				
				if (matchOne == null) {
					StartCoroutine(revealCardOne());
				}
				else{
					yield return StartCoroutine(revealCardTwo());
					if (cardsLeft == 0){
						yield return StartCoroutine(gameWon());
					}
				}
			}
			
			yield return null;
		}
	}
}
