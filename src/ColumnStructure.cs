/*
 * Holds per-column integer arrays set in the Inspector and has no behavior.
 */
using UnityEngine;

public class ColumnStructure:MonoBehaviour
{
	public int[] itemAvailability;
	public int[] jelly;
}
