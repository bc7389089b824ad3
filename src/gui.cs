/*
 * Applies the inspector font size and colour to this object's GUIText once at start, defaulting to
 * 12 and white.
 */
using System;
using UnityEngine;
[System.Serializable]
public class gui : MonoBehaviour

{

    public int fontSize ;
    public Color fontColor ;
    public gui() {
        fontSize = 12;
        fontColor = Color.white;
    }
    public virtual void Start()
    {
        guiText.fontSize = fontSize;
        guiText.material.color = fontColor;
    }
}
