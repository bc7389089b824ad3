/*
 * Names a clickable button, so a script that raycasts a click can tell which one was hit.
 */
using UnityEngine;

public class ButtonId : MonoBehaviour
{
	public string id;
}
