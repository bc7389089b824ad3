/*
 * Component whose only method, Start, is empty, so attaching it does nothing.
 */
using UnityEngine;

public class Rev_Mob_GameObject : MonoBehaviour {
 
	void Start () {
	}
}
