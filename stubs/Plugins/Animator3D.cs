// Small working replacement for the Drop3DEffects plugin's animator: Run spawns Count clones of
// ObjectPrefab at this object, each gone after Duration seconds. Run(name) runs the animators on
// the scene objects of that name.
using UnityEngine;

namespace Assets.Plugins.Drop3DEffects.Scripts
{
    public class Animator3D : MonoBehaviour
    {
        public Transform ObjectPrefab;
        public float StartSpeed;
        public float Duration = 1;
        public int Count = 1;

        public void Run()
        {
            for (int i = 0; i < Count; i++)
            {
                Transform drop = (Transform)Instantiate(ObjectPrefab, transform.position, transform.rotation);
                Destroy(drop.gameObject, Duration);
            }
        }

        public static void Run(string name)
        {
            foreach (GameObject g in Engine.Objects)
                if (g.name == name && g.activeInHierarchy)
                    foreach (Animator3D a in g.GetComponents(typeof(Animator3D))) a.Run();
        }
    }
}
