using UnityEngine;
using System.Security.Cryptography;

public class Rev_Mob_GameObject : MonoBehaviour {
 
	void Start () {
	}
}
