// Stand-in for the Unity 4 engine: the player loop that runs the scripts, and the small driver
// that the host (example/) uses to load scenes, feed input and run frames. Unity itself is the
// host and is not rebuilt; see ../shared/ENGINE.md for the behaviour kept here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // The scenes in build order (Application.LoadLevel by index), and the host's scene builder.
        public static readonly List<string> BuildOrder = new List<string>();
        public static Action<string> SceneBuilder;
        public static Action<string> LogHandler = Console.WriteLine;

        internal static List<GameObject> objects = new List<GameObject>();
        internal static string pendingLevel;
        internal static HashSet<string> guiPressed = new HashSet<string>();
        static bool building;
        static List<Routine> routines = new List<Routine>();
        static List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        static HashSet<Tuple<Collider, Collider>> contacts = new HashSet<Tuple<Collider, Collider>>();
        static Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public string name;
            public Coroutine handle = new Coroutine();
            public int lastFrame;
            public double resumeAt;
            public Coroutine waitOn;
        }

        // ---- the host's side
        public static GameObject Prefab(GameObject g) { g.prefab = true; return g; }
        public static List<GameObject> Objects { get { return objects.Where(g => g.InScene).ToList(); } }
        public static void KeyDown(string key) { Input.pressed.Add(key); }
        public static void KeyUp(string key) { Input.released.Add(key); }
        public static void PressGui(string label) { guiPressed.Add(label); }
        public static void Log(string line) { LogHandler(line); }

        // The screen point of a world point, through the main camera (or, with none, a view along +z).
        public static Vector3 ScreenPoint(Vector3 world)
        {
            Camera cam = Camera.main;
            if (cam != null) return cam.WorldToScreenPoint(world);
            return new Vector3(Screen.width / 2f + world.x * 60, Screen.height / 2f + world.y * 60, world.z);
        }
        static Ray MouseRay()
        {
            Camera cam = Camera.main;
            Vector3 p = Input.mousePosition;
            if (cam != null) return cam.ScreenPointToRay(p);
            return new Ray(new Vector3((p.x - Screen.width / 2f) / 60, (p.y - Screen.height / 2f) / 60, -1000), Vector3.forward);
        }

        // Every object of the old scene goes, and the host builds the new one.
        public static void LoadLevel(string name)
        {
            foreach (GameObject g in objects.ToList()) Kill(g);
            objects.Clear(); routines.Clear(); contacts.Clear(); destroys.Clear();
            Application.loadedLevelName = name;
            building = true;
            try { if (SceneBuilder != null) SceneBuilder(name); }
            finally { building = false; }
            foreach (GameObject g in SceneObjects().ToList()) Awaken(g);
        }

        /// <summary>
        /// FixedUpdate runs exactly once per Frame call here, with the same scaled deltaTime as
        /// Update. Unity runs it on its own fixed timestep, zero or more times per frame. OnGUI
        /// also runs once per frame here, where Unity calls it several times per frame for layout
        /// and input events.
        /// </summary>
        public static void Frame(float dt)
        {
            Time.deltaTime = dt * Time.timeScale;
            Time.now += Time.deltaTime;
            Time.frameCount++;
            RunStarts();
            Each("FixedUpdate");
            Contacts();
            if (Input.pressed.Contains("mouse 0"))
            {
                RaycastHit hit;
                if (Physics.Raycast(MouseRay(), out hit)) SendMessage(hit.collider.gameObject, "OnMouseDown", null, false, false);
            }
            RunStarts();
            Each("Update");
            StepRoutines();
            Each("LateUpdate");
            Each("OnGUI");
            guiPressed.Clear();
            ApplyDestroys();
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                Log("load level: " + level);
                LoadLevel(level);
            }
            Input.pressed.Clear();
            Input.released.Clear();
        }

        // ---- objects
        internal static List<GameObject> Tree(GameObject g)
        {
            List<GameObject> all = new List<GameObject> { g };
            for (int i = 0; i < all.Count; i++) all.AddRange(all[i].transform.children.Select(t => t.go));
            return all;
        }
        internal static IEnumerable<GameObject> SceneObjects() { return objects.Where(g => !g.destroyed && g.InScene && g.activeInHierarchy); }
        internal static IEnumerable<Collider> Colliders()
        {
            return SceneObjects().SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();
        }
        static IEnumerable<MonoBehaviour> Behaviours(GameObject g) { return g.components.OfType<MonoBehaviour>().Where(b => !b.destroyed).ToList(); }

        internal static void Added(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null && !building && c.go.InScene && c.go.activeInHierarchy) Awaken(b);
        }
        static void Awaken(GameObject g) { foreach (MonoBehaviour b in Behaviours(g)) if (!b.awoken) Awaken(b); }
        static void Awaken(MonoBehaviour b)
        {
            b.awoken = true;
            Message(b, "Awake", null, false);
            if (b.enabled && !b.destroyed) Message(b, "OnEnable", null, false);
        }
        internal static void ActiveChanged(GameObject g, bool nowActive)
        {
            if (building || !g.InScene) return;
            foreach (MonoBehaviour b in Behaviours(g))
            {
                if (nowActive && !b.awoken) Awaken(b);
                else if (b.awoken && b.enabled) Message(b, nowActive ? "OnEnable" : "OnDisable", null, false);
                if (!nowActive) StopRoutines(b, null);
            }
        }
        internal static void EnabledChanged(Behaviour c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null && b.awoken && !building && b.go.InScene && b.go.activeInHierarchy)
                Message(b, b.enabled ? "OnEnable" : "OnDisable", null, false);
        }

        internal static void Destroy(Object obj, float t)
        {
            if ((object)obj != null) destroys.Add(new KeyValuePair<Object, double>(obj, Time.now + t));
        }
        /// <summary>
        /// Destroyed objects and components are only flagged and detached, and no OnDisable or
        /// OnDestroy message is sent. Unity sends OnDestroy to the behaviours it destroys,
        /// including those removed when a level loads.
        /// </summary>
        static void ApplyDestroys()
        {
            List<KeyValuePair<Object, double>> due = destroys.Where(d => d.Value <= Time.now + 1e-5).ToList();
            destroys.RemoveAll(d => d.Value <= Time.now + 1e-5);
            foreach (KeyValuePair<Object, double> d in due)
            {
                GameObject g = d.Key as GameObject;
                Component c = d.Key as Component;
                if (g != null) { if (g.transform.parentT != null) g.transform.parentT.children.Remove(g.transform); Kill(g); }
                else if (c != null && !(c is Transform)) { c.go.components.Remove(c); c.destroyed = true; }
                else d.Key.destroyed = true;
            }
        }
        static void Kill(GameObject g)
        {
            foreach (GameObject x in Tree(g))
            {
                x.destroyed = true;
                foreach (Component c in x.components) c.destroyed = true;
                objects.Remove(x);
            }
        }

        // Instantiate: the whole hierarchy with all components; arrays and lists are copied, and
        // references into the cloned hierarchy point at the clones.
        internal static Object Clone(Object original, Vector3? position, Quaternion rotation)
        {
            GameObject src = original as GameObject ?? ((Component)original).go;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            bool was = building;
            building = true;
            GameObject root = CloneTree(src, null, map);
            foreach (Component c in map.Values.OfType<Component>().Where(c => !(c is Transform))) Remap(c, map);
            building = was;
            root.name = src.name + "(Clone)";
            root.transform.position = position ?? src.transform.position;
            root.transform.rotation = position.HasValue ? rotation : src.transform.rotation;
            if (!building) foreach (GameObject g in Tree(root).Where(g => g.activeInHierarchy)) Awaken(g);
            return map[original];
        }
        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject g = new GameObject(src.name);
            g.tag = src.tag;
            g.layer = src.layer;
            g.activeFlag = src.activeFlag;
            map[src] = g;
            map[src.transform] = g.transform;
            if (parent != null) { g.transform.parentT = parent; parent.children.Add(g.transform); }
            g.transform.localPosition = src.transform.localPosition;
            g.transform.localRotation = src.transform.localRotation;
            g.transform.localScale = src.transform.localScale;
            foreach (Component c in src.components.Where(c => !(c is Transform) && !c.destroyed))
            {
                Component k = (Component)c.ShallowCopy();
                k.go = g;
                g.components.Add(k);
                map[c] = k;
            }
            foreach (Transform child in src.transform.children.ToList()) CloneTree(child.go, g.transform, map);
            return g;
        }
        static void Remap(Component k, Dictionary<Object, Object> map)
        {
            for (Type t = k.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(k);
                    if (v is Array)
                    {
                        Array a = (Array)((Array)v).Clone();
                        for (int i = 0; i < a.Length; i++) a.SetValue(Remapped(a.GetValue(i), map), i);
                        f.SetValue(k, a);
                    }
                    else if (v is IList && v.GetType().IsGenericType)
                    {
                        IList l = (IList)Activator.CreateInstance(v.GetType());
                        foreach (object o in (IList)v) l.Add(Remapped(o, map));
                        f.SetValue(k, l);
                    }
                    else if (v is Object) f.SetValue(k, Remapped(v, map));
                }
            k.Cloned();
        }
        static object Remapped(object v, Dictionary<Object, Object> map)
        {
            Object o = v as Object, m;
            return (object)o != null && map.TryGetValue(o, out m) ? m : v;
        }

        // ---- messages, by method name through reflection, public or not, with or without their parameter
        static MethodInfo Find(Type type, string name)
        {
            Tuple<Type, string> key = Tuple.Create(type, name);
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
            return methods[key] = m;
        }
        // An exception is logged, as Unity's console does, and the frame goes on.
        internal static object Call(MonoBehaviour b, string name, object arg, bool hasArg)
        {
            MethodInfo m = Find(b.GetType(), name);
            if (m == null) return null;
            try { return m.Invoke(b, m.GetParameters().Length == 1 ? new[] { hasArg ? arg : null } : null); }
            catch (TargetInvocationException e)
            {
                Exception x = e.InnerException;
                Log("exception: " + x.GetType().Name + ": " + x.Message + " (" + b.GetType().Name + "." + name + ")");
                return null;
            }
        }
        static void Message(MonoBehaviour b, string name, object arg, bool hasArg)
        {
            IEnumerator e = Call(b, name, arg, hasArg) as IEnumerator;
            if (e != null) StartRoutine(b, e, null);
        }
        internal static void SendMessage(GameObject g, string name, object arg, bool hasArg, bool required = true)
        {
            bool received = false;
            foreach (MonoBehaviour b in Behaviours(g))
                if (Find(b.GetType(), name) != null) { received = true; Message(b, name, arg, hasArg); }
            if (!received && required) Log("error: SendMessage " + name + " has no receiver!");
        }
        // Passes go on until one starts nothing: a behaviour enabled or created during a Start
        // gets its own Start before any Update.
        static void RunStarts()
        {
            for (bool more = true; more; )
            {
                more = false;
                foreach (MonoBehaviour b in SceneObjects().SelectMany(Behaviours).ToList())
                    if (b.awoken && !b.started && b.enabled && Alive(b))
                    {
                        more = b.started = true;
                        Message(b, "Start", null, false);
                        Message(b, "Main", null, false);
                    }
            }
        }
        static bool Alive(MonoBehaviour b) { return !b.destroyed && !b.go.destroyed && b.go.InScene && b.go.activeInHierarchy; }
        static void Each(string name)
        {
            foreach (MonoBehaviour b in SceneObjects().SelectMany(Behaviours).Where(b => Find(b.GetType(), name) != null).ToList())
                if (b.started && b.enabled && Alive(b)) Message(b, name, null, false);
        }
        // Overlaps that begin, where one collider has a Rigidbody, give OnTriggerEnter (either is a
        // trigger) or OnCollisionEnter, once.
        static void Contacts()
        {
            // Only the Enter messages are produced here, once per new overlap. Unity also sends
            // OnTriggerStay, OnTriggerExit, OnCollisionStay and OnCollisionExit, and none of these
            // ever arrive in this stub.
            List<Collider> all = Colliders().ToList();
            HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (a.go == b.go || (a.attachedRigidbody == null && b.attachedRigidbody == null) || !Physics.Overlap(a, b)) continue;
                    Tuple<Collider, Collider> pair = Tuple.Create(a, b);
                    now.Add(pair);
                    if (contacts.Contains(pair)) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        SendMessage(a.go, "OnTriggerEnter", b, true, false);
                        SendMessage(b.go, "OnTriggerEnter", a, true, false);
                    }
                    else
                    {
                        SendMessage(a.go, "OnCollisionEnter", new Collision { collider = b }, true, false);
                        SendMessage(b.go, "OnCollisionEnter", new Collision { collider = a }, true, false);
                    }
                }
            contacts = now;
        }

        // ---- coroutines
        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body, string name)
        {
            Routine r = new Routine { owner = owner, body = body, name = name };
            if (body == null) { r.handle.done = true; return r.handle; }
            routines.Add(r);
            Step(r);
            return r.handle;
        }
        internal static void StopRoutines(MonoBehaviour owner, string name)
        {
            foreach (Routine r in routines.Where(r => r.owner == (object)owner && (name == null || r.name == name)).ToList())
            {
                r.handle.done = true;
                routines.Remove(r);
            }
        }
        static void Step(Routine r)
        {
            r.lastFrame = Time.frameCount;
            r.resumeAt = 0;
            r.waitOn = null;
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception x)
            {
                Log("exception: " + x.GetType().Name + ": " + x.Message + " (" + r.owner.GetType().Name + " coroutine)");
                more = false;
            }
            if (!more) { r.handle.done = true; routines.Remove(r); return; }
            object y = r.body.Current;
            if (y is WaitForSeconds) r.resumeAt = Time.now + ((WaitForSeconds)y).seconds;
            else if (y is Coroutine) r.waitOn = (Coroutine)y;
        }
        // yield null waits a frame, WaitForSeconds scaled game time, a Coroutine its end.
        static void StepRoutines()
        {
            foreach (Routine r in routines.ToList())
            {
                if (!routines.Contains(r)) continue;
                if (r.owner.destroyed || r.owner.go.destroyed) { routines.Remove(r); continue; }
                if (!r.owner.go.activeInHierarchy || r.lastFrame >= Time.frameCount) continue;
                if (Time.now + 1e-4 < r.resumeAt || (r.waitOn != null && !r.waitOn.done)) continue;
                Step(r);
            }
        }
    }
}
