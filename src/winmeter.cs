/*
 * Holds the win meter that the slot machines and the bonus round show.
 */
using UnityEngine;

public class winmeter : MonoBehaviour {

	public static int winmeter2;
}
