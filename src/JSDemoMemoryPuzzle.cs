/*
 * Empty Unity component that declares no fields or methods, so attaching it adds no behavior.
 */
using UnityEngine;

[System.Serializable]
public class JSDemoMemoryPuzzle : MonoBehaviour {
}
