/*
 * Unity component holding four public Texture fields and one GameObject reference, with no
 * behavior of its own.
 */
using UnityEngine;

[System.Serializable]
public class JSDemoMemory : MonoBehaviour {
    public Texture guiTitle;
    public Texture guiMenu;
    public Texture guiMenuPieces;
    public Texture guiMenuRestart;

    public GameObject puzzle;
}
