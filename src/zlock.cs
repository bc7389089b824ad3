using UnityEngine;

// locks the rigidbody to the x and y axis, so that it only moves in the x,y unity plane. 
public class zlock : MonoBehaviour {

	public void FixedUpdate () {
		rigidbody.position = new Vector3 (rigidbody.position.x, rigidbody.position.y, 0);
		Vector3 rotation = rigidbody.rotation.eulerAngles;
		rotation.z = 0;
		rigidbody.rotation = Quaternion.Euler(rotation);
	
	}
}
