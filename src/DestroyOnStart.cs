/*
 * Removes its own GameObject in Awake, so it never takes part in play.
 */
using UnityEngine;

public class DestroyOnStart : MonoBehaviour
{

	void Awake()
	{
		Destroy(gameObject);
	}

}
