/*
 * Scrolls the shared material's main texture at uvAnim units per second while the object is
 * active.
 */
using UnityEngine;

public class SlotSpeedFlow : MonoBehaviour
{
    private Renderer ren;
    private GameObject obj;
    public Vector2 uvAnim=new Vector2( 0.0f, 10.0f);
    private string tex="_MainTex";
    private Vector2 uvCurrent = Vector2.zero;
      
    void  OnEnable ()
    {
        ren=renderer;
       obj = gameObject;
    }
       
    void  LateUpdate ()
    {
       if(obj.active){
			// At the default (0, 10) and 60 fps, the V offset grows about 0.167 per frame.
			uvCurrent +=  uvAnim * Time.deltaTime;
			ren.sharedMaterial.SetTextureOffset (tex, uvCurrent);
       }
    }
}
