// Stand-in for the Unity 4 engine (UnityEngine): the built-in components and assets the scripts
// use. They keep their state so that the host can show it; nothing is drawn or heard. Unity itself
// is the host and is not rebuilt; see ../shared/ENGINE.md.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture
    {
        /// <summary>
        /// Width and height are dropped and never stored, unlike Unity, whose Texture2D reports
        /// them as its width and height.
        /// </summary>
        public Texture2D(int width, int height) { }
    }

    public class Material : Object
    {
        internal Dictionary<string, Color> colors = new Dictionary<string, Color>();
        internal Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        internal Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        internal Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
        public Material() { colors["_Color"] = Color.white; }
        public Material(Material source)
        {
            name = source.name;
            colors = new Dictionary<string, Color>(source.colors);
            textures = new Dictionary<string, Texture>(source.textures);
            offsets = new Dictionary<string, Vector2>(source.offsets);
            scales = new Dictionary<string, Vector2>(source.scales);
        }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { Vector2 s; return scales.TryGetValue("_MainTex", out s) ? s : Vector2.one; } set { scales["_MainTex"] = value; } }
        public Color GetColor(string prop) { Color c; return colors.TryGetValue(prop, out c) ? c : Color.white; }
        public void SetColor(string prop, Color c) { colors[prop] = c; }
        public Texture GetTexture(string prop) { Texture t; return textures.TryGetValue(prop, out t) ? t : null; }
        public void SetTexture(string prop, Texture t) { textures[prop] = t; }
        public Vector2 GetTextureOffset(string prop) { Vector2 v; return offsets.TryGetValue(prop, out v) ? v : Vector2.zero; }
        public void SetTextureOffset(string prop, Vector2 v) { offsets[prop] = v; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material own;
        public Material sharedMaterial = new Material();
        // The first use gives this renderer its own copy of the shared material.
        public Material material
        {
            get
            {
                if (own == null || !ReferenceEquals(own, sharedMaterial)) { own = new Material(sharedMaterial ?? new Material()); sharedMaterial = own; }
                return own;
            }
            set { sharedMaterial = value; }
        }
        internal override void Cloned() { own = null; }
    }
    public class MeshRenderer : Renderer { }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        internal virtual Vector3 HalfSize { get { return Abs(transform.lossyScale) * 0.5f; } }
        internal static Vector3 Abs(Vector3 v) { return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)); }
        public Rigidbody attachedRigidbody
        {
            get { for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
        }
    }
    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        internal override Vector3 HalfSize { get { return Abs(Vector3.Scale(transform.lossyScale, size)) * 0.5f; } }
    }
    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        internal override Vector3 HalfSize { get { Vector3 s = Abs(transform.lossyScale); return Vector3.one * radius * Math.Max(s.x, Math.Max(s.y, s.z)); } }
    }

    // No forces or gravity: the body is where scripts or the host put it.
    public class Rigidbody : Component
    {
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
    }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
        public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    // Colliders are boxes from the object's world position and scale (rotation left out).
    public static class Physics
    {
        public const int DefaultRaycastLayers = ~4;
        public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { return Raycast(ray, out hit, distance, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
        {
            RaycastHit[] all = RaycastAll(ray, distance, layerMask);
            hit = all.Length > 0 ? all[0] : new RaycastHit();
            return all.Length > 0;
        }
        public static RaycastHit[] RaycastAll(Ray ray, float distance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in Engine.Colliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                float t;
                if (Hit(ray, c.transform.position, c.HalfSize, out t) && t <= distance)
                    hits.Add(new RaycastHit { collider = c, distance = t, point = ray.GetPoint(t) });
            }
            return hits.OrderBy(h => h.distance).ToArray();
        }
        // Slab test; a ray that starts inside a box does not hit it, as in Unity.
        static bool Hit(Ray ray, Vector3 centre, Vector3 half, out float t)
        {
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            float[] o = { ray.origin.x - centre.x, ray.origin.y - centre.y, ray.origin.z - centre.z };
            float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] h = { half.x, half.y, half.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-8f) { if (Math.Abs(o[i]) > h[i]) { t = 0; return false; } continue; }
                float a = (-h[i] - o[i]) / d[i], b = (h[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(a, b));
                far = Math.Min(far, Math.Max(a, b));
            }
            t = near;
            return near <= far && near > 0;
        }
        internal static bool Overlap(Collider a, Collider b)
        {
            Vector3 d = a.transform.position - b.transform.position, s = a.HalfSize + b.HalfSize;
            return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        // The enabled camera tagged MainCamera (Unity 4 also calls it mainCamera).
        public static Camera main { get { return Engine.SceneObjects().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); } }
        public static Camera mainCamera { get { return main; } }
        // An orthographic projection along the camera's forward.
        public Ray ScreenPointToRay(Vector3 p)
        {
            float unit = orthographicSize / (Screen.height / 2f);
            Vector3 o = transform.position + transform.right * ((p.x - Screen.width / 2f) * unit) + transform.up * ((p.y - Screen.height / 2f) * unit);
            return new Ray(o, transform.forward);
        }
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            float unit = orthographicSize / (Screen.height / 2f);
            Vector3 d = w - transform.position;
            return new Vector3(Screen.width / 2f + Vector3.Dot(d, transform.right) / unit, Screen.height / 2f + Vector3.Dot(d, transform.up) / unit, Vector3.Dot(d, transform.forward));
        }
    }

    public class AudioClip : Object
    {
        public float length;
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, pitch = 1;
        public bool loop;
        bool playing, paused;
        float startTime;
        public AudioClip lastOneShot;
        /// <summary>
        /// Pitch is not used here, so a non-looping clip always stops after its length in seconds,
        /// unlike Unity, where a higher pitch plays it faster and ends it sooner.
        /// </summary>
        public bool isPlaying { get { return playing && !paused && clip != null && (loop || Time.time - startTime < clip.length); } }
        // Play after Pause resumes, as in Unity.
        public void Play() { if (!paused || !playing) startTime = Time.time; playing = true; paused = false; }
        public void Pause() { paused = true; }
        public void PlayOneShot(AudioClip c) { lastOneShot = c; }
    }

    public class AnimationClip : Object
    {
        public float length;
        public AnimationClip(string name, float length) { this.name = name; this.length = length; }
    }
    public class AnimationState
    {
        public AnimationClip clip;
        public string name { get { return clip.name; } }
        public float length { get { return clip.length; } }
    }

    public class Animation : Behaviour
    {
        List<AnimationClip> clips = new List<AnimationClip>();
        public AnimationClip clip;
        public string lastPlayed;
        public void AddClip(AnimationClip c, string name) { c.name = name; clips.Add(c); if (clip == null) clip = c; }
        public AnimationState this[string name] { get { AnimationClip c = clips.FirstOrDefault(x => x.name == name); return c == null ? null : new AnimationState { clip = c }; } }
        public bool Play() { if (clip == null) return false; lastPlayed = clip.name; return true; }
        public bool Play(string name) { if (this[name] == null) return false; lastPlayed = name; return true; }
        internal override void Cloned() { clips = new List<AnimationClip>(clips); }
    }

    public class ParticleAnimator : Component
    {
        Color[] colors = new Color[5];
        public Color[] colorAnimation { get { return (Color[])colors.Clone(); } set { colors = (Color[])value.Clone(); } }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
        public Vector2 pixelOffset;
        Material mat;
        public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
        internal override void Cloned() { mat = mat == null ? null : new Material(mat); }
    }
    public class GUITexture : Behaviour { }
    public class TextMesh : Component
    {
        public string text = "";
    }

    public class GUIStyle { }
    public class GUISkin : Object { }

    public static class Screen
    {
        /// <summary>
        /// The screen is always 800 by 600 here, unlike Unity, which gives the size of the actual
        /// window or display.
        /// </summary>
        public static int width { get { return 800; } }
        public static int height { get { return 600; } }
    }

    // A button is pressed in the frame in which the host presses its label.
    public static class GUI
    {
        /// <summary>
        /// The position rectangle is ignored here, unlike Unity, which draws the button and checks
        /// the mouse against that rectangle.
        /// </summary>
        public static bool Button(Rect position, string text) { return Engine.guiPressed.Contains(text); }
    }
    public static class GUILayout
    {
        public static bool Button(string text, GUIStyle style) { return Engine.guiPressed.Contains(text); }
        /// <summary>
        /// BeginArea, EndArea, BeginHorizontal and EndHorizontal do nothing in this stub, unlike
        /// Unity, where they group and place the layout controls between them.
        /// </summary>
        public static void BeginArea(Rect area) { }
        public static void EndArea() { }
        public static void BeginHorizontal(string style) { }
        public static void EndHorizontal() { }
    }

    public enum KeyCode { None, Escape, Space }

    // Input comes from the host: a key or button is down in the frame of its press and up in the
    // frame of its release; mouse buttons are the keys "mouse 0", "mouse 1", ...
    public static class Input
    {
        internal static HashSet<string> pressed = new HashSet<string>(), released = new HashSet<string>();
        public static Vector3 mousePosition;
        public static Vector3 acceleration;
        static string Name(KeyCode k) { return k.ToString().ToLowerInvariant(); }
        /// <summary>
        /// Only Fire1 is translated, and only to mouse 0, unlike Unity's default Input Manager,
        /// which also binds it to left ctrl; every other button name is looked up as a key of that
        /// name.
        /// </summary>
        static string Button(string b) { return b == "Fire1" ? "mouse 0" : b; }
        public static bool GetKeyDown(string key) { return pressed.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return released.Contains(Name(key)); }
        public static bool GetMouseButtonDown(int button) { return pressed.Contains("mouse " + button); }
        public static bool GetButtonDown(string button) { return pressed.Contains(Button(button)); }
        public static bool GetButtonUp(string button) { return released.Contains(Button(button)); }
    }

    public static class Time
    {
        internal static double now;
        public static float deltaTime { get; internal set; }
        public static float time { get { return (float)now; } }
        public static float timeScale = 1;
        public static int frameCount { get; internal set; }
    }

    public enum RuntimePlatform { WindowsPlayer, OSXPlayer, LinuxPlayer, IPhonePlayer, Android }

    public static class Application
    {
        /// <summary>
        /// The platform is always LinuxPlayer here, unlike Unity, which reports the platform the
        /// game is actually running on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static string persistentDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "casino-data");
        public static int loadedLevel { get { return Engine.BuildOrder.IndexOf(loadedLevelName); } }
        public static string loadedLevelName { get; internal set; }
        // Takes effect at the end of the frame.
        public static void LoadLevel(string name) { Engine.pendingLevel = name; }
        public static void LoadLevel(int index) { Engine.pendingLevel = index >= 0 && index < Engine.BuildOrder.Count ? Engine.BuildOrder[index] : "#" + index; }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Log("log: " + message); }
        /// <summary>
        /// The context object is ignored here, unlike Unity, where the editor highlights it when
        /// the message is selected.
        /// </summary>
        public static void Log(object message, Object context) { Engine.Log("log: " + message); }
        public static void LogError(object message) { Engine.Log("error: " + message); }
        /// <summary>
        /// Nothing is drawn in this stub, unlike Unity, which draws the ray as a line in the Scene
        /// view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir) { }
    }

    // Files of a Resources/<path> folder shipped beside the program, as textures named after them.
    public static class Resources
    {
        static Dictionary<string, Object[]> loaded = new Dictionary<string, Object[]>();
        public static Object[] LoadAll(string path)
        {
            Object[] all;
            if (loaded.TryGetValue(path, out all)) return all;
            string dir = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string[] files = System.IO.Directory.Exists(dir) ? System.IO.Directory.GetFiles(dir) : new string[0];
            all = files.Select(f => System.IO.Path.GetFileNameWithoutExtension(f)).OrderBy(n => n, StringComparer.Ordinal)
                .Select(n => (Object)new Texture2D(1, 1) { name = n }).ToArray();
            return loaded[path] = all;
        }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        public static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { int v; return values.TryGetValue(key, out v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
    }
}
