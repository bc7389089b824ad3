/*
 * A MonoBehaviour whose Update is empty, so it does nothing per frame.
 */
using System;

[Serializable]
public class guiObject2 : UnityEngine.MonoBehaviour
{
	public virtual void  Update ()
	{
	}
}
