using UnityEngine;

public class tk : MonoBehaviour {

	private bool disappear; 
	
	public tk () { 
		this.disappear = true; 
	}

	public void Update(){
		if (disappear){
			//change alpha of the the reactor colors
			var setA = renderer.material.color.a + 0.3f*Time.deltaTime;
			var setColor = renderer.material.color;
			setColor.a = setA;
			renderer.material.color = setColor;
		}
		// go back down 
		if (renderer.material.color.a >= 0.95f) disappear = false; 
		
		if (!disappear) {
			//change alpha of the the reactor colors
			var setA = renderer.material.color.a - 0.5f*Time.deltaTime;
			var setColor = renderer.material.color;
			setColor.a = setA;
			renderer.material.color = setColor;
		}
		if ((renderer.material.color.a <= 0.01f) && !disappear) Application.LoadLevel(1);
	}
}
