// The host's part of Unity: loads scenes, turns typed commands into input and inspector values,
// runs frames of 0.02 s and prints what it is asked to show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host
{
    /// <summary>
    /// Each simulated frame advances the engine by 0.02 s. Wait, Press and gui all count time in
    /// these steps, so one second is 50 frames.
    /// </summary>
    const float FrameTime = 0.02f;
    readonly TextWriter output;

    public Host(TextWriter output, int? seed)
    {
        this.output = output;
        // Without --seed the random state is left as it is; with a seed, runs repeat the same
        // UnityEngine.Random draws.
        if (seed.HasValue) UnityEngine.Random.seed = seed.Value;
        Engine.LogHandler = output.WriteLine;
        // The engine's build order is replaced, not extended, so loading a level by index follows
        // Scenes.BuildOrder; for example, index 12 is "bonus".
        Engine.BuildOrder.Clear();
        Engine.BuildOrder.AddRange(Scenes.BuildOrder);
        Engine.SceneBuilder = Scenes.Build;
        // Time.timeScale is static engine state, so each Host sets it back to 1.
        Time.timeScale = 1;
    }

    // One command a line; '#' starts a comment.
    public void Run(string line)
    {
        // Everything from the first '#' on is dropped, so "wait 1 # settle" runs as "wait 1" and a
        // comment-only line does nothing.
        line = line.Split('#')[0].Trim();
        if (line.Length == 0) return;
        string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        // The line is trimmed and starts with w[0], so rest is the text after the command word
        // with its inner spacing kept; load, key and gui take it whole, as in "key left shift".
        string rest = line.Substring(w[0].Length).Trim();
        switch (w[0])
        {
            case "load": Engine.LoadLevel(rest); break;
            case "add":
                GameObject g = new GameObject(w[1]);
                foreach (string type in w.Skip(2)) g.AddComponent(TypeNamed(type));
                break;
            // The value words are rejoined with single spaces, so "set board.MemoryPuzzle.size 4
            // 3" hands "4 3" to Value for a Vector2.
            case "set": Set(w[1], string.Join(" ", w.Skip(2))); break;
            case "pos": Named(w[1]).transform.position = new Vector3(F(w[2]), F(w[3]), F(w[4])); break;
            case "click":
                string[] xyz = w[1].Split(',');
                // A target with exactly three comma-separated parts is a world point, as in "click
                // 0,2,0"; anything else is an object name. Either way it becomes a screen
                // position, and mouse 0 is pressed over two frames.
                Input.mousePosition = Engine.ScreenPoint(xyz.Length == 3 ? new Vector3(F(xyz[0]), F(xyz[1]), F(xyz[2])) : Named(w[1]).transform.position);
                Press("mouse 0");
                break;
            case "key": Press(rest); break;
            // Unlike key, gui advances a single frame and sends no release.
            case "gui": Engine.PressGui(rest); Engine.Frame(FrameTime); break;
            case "tilt": Input.acceleration = new Vector3(F(w[1]), 0, 0); break;
            case "send":
                // The argument goes through Value with type object, so "5" arrives as an int,
                // "2.5" as a float and anything else as a string; words after the fourth are
                // ignored.
                if (w.Length > 3) Named(w[1]).SendMessage(w[2], Value(typeof(object), w[3]));
                else Named(w[1]).SendMessage(w[2]);
                break;
            case "wait": Wait(F(w[1])); break;
            case "show": if (w.Length > 1) foreach (GameObject o in AllNamed(rest)) ShowObject(o); else Show(); break;
            default: output.WriteLine("unknown command: " + w[0]); break;
        }
    }

    public void Wait(float seconds)
    {
        // The frame count is the rounded quotient: "wait 1" runs 50 frames, while "wait 0.005" or
        // a negative time runs none.
        for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Engine.Frame(FrameTime);
    }

    // Down for one frame, up on the next.
    void Press(string key)
    {
        // The key is held for a whole frame so GetKeyDown and GetMouseButtonDown see it, then
        // released in a frame of its own so a later press counts as new; each press costs 0.04 s.
        Engine.KeyDown(key);
        Engine.Frame(FrameTime);
        Engine.KeyUp(key);
        Engine.Frame(FrameTime);
    }

    public static GameObject Named(string name) { return AllNamed(name)[0]; }

    // Every object of that name, oldest first; none is an error.
    static List<GameObject> AllNamed(string name)
    {
        List<GameObject> all = Engine.Objects.Where(o => o.name == name).ToList();
        // Program reports an ArgumentException as an "error:" line and goes on with the next
        // command.
        if (all.Count == 0) throw new ArgumentException("no object named " + name);
        return all;
    }

    static Type TypeNamed(string name)
    {
        // The game's assembly is searched before the engine's, and only the simple name is
        // compared, so "Animator3D" finds the namespaced type; the first Component subclass with
        // that name wins.
        Type t = new[] { typeof(ScoreManipulator).Assembly, typeof(GameObject).Assembly }.SelectMany(a => a.GetTypes())
            .FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
        if (t == null) throw new ArgumentException("no component type " + name);
        return t;
    }

    static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    // NAME.TYPE.member[.member...] VALUE, as the inspector would; a reference takes the object of
    // that name. The members before the last lead into the objects they refer to.
    void Set(string path, string value)
    {
        string[] p = path.Split('.');
        // The string lookup is tried first; when it returns null, the name goes through TypeNamed,
        // which throws if no component type has it.
        object c = Named(p[0]).GetComponent(p[1]) ?? Named(p[0]).GetComponent(TypeNamed(p[1]));
        for (int i = 2; i < p.Length; i++)
        {
            // Static and non-public members are found too; First takes the first member of that
            // name and throws if there is none.
            MemberInfo m = c.GetType().GetMember(p[i], BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).First();
            FieldInfo f = m as FieldInfo;
            PropertyInfo prop = m as PropertyInfo;
            // Each member before the last is followed to the object it holds, so
            // "slotMachine.SlotMachineProgramcandy20.energyBar.valueMax 300" reaches the energy
            // bar and sets its valueMax.
            if (i < p.Length - 1) { c = f != null ? f.GetValue(c) : prop.GetValue(c); continue; }
            object v = Value(f != null ? f.FieldType : prop.PropertyType, value);
            if (f != null) f.SetValue(c, v); else prop.SetValue(c, v);
        }
    }

    static object Value(Type type, string s)
    {
        if (type == typeof(int)) return int.Parse(s);
        if (type == typeof(float)) return F(s);
        if (type == typeof(bool)) return bool.Parse(s);
        if (type == typeof(string)) return s;
        if (type.IsEnum) return Enum.Parse(type, s);
        if (type == typeof(GameObject)) return Named(s);
        if (typeof(Component).IsAssignableFrom(type)) return Named(s).GetComponent(type);
        // Vector2, Vector3, Color: numbers separated by spaces.
        if (type.IsValueType) return Activator.CreateInstance(type, s.Split(' ').Select(n => (object)F(n)).ToArray());
        int i;
        float x;
        // Any other type, such as object, gets an int if the text parses as one, else a float,
        // else the text itself.
        if (int.TryParse(s, out i)) return i;
        if (float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out x)) return x;
        return s;
    }

    void Show()
    {
        output.WriteLine("level: " + Application.loadedLevelName + " (" + Application.loadedLevel + "), timeScale " + Time.timeScale);
        // Inactive objects are skipped; a GUIText prints only while enabled, a TextMesh whatever
        // its state.
        foreach (GameObject g in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            GUIText gt = g.GetComponent<GUIText>();
            TextMesh tm = g.GetComponent<TextMesh>();
            if (gt != null && gt.enabled) output.WriteLine("  " + g.name + ": " + gt.text);
            if (tm != null) output.WriteLine("  " + g.name + ": " + tm.text);
        }
        // Values saved through UnityEngine.PlayerPrefs come first, then those in
        // PreviewLabs.PlayerPrefs.
        output.WriteLine("saved: " + string.Join(", ", UnityEngine.PlayerPrefs.values.Concat(PreviewLabs.PlayerPrefs.Values).Select(kv => kv.Key + "=" + kv.Value)));
    }

    void ShowObject(GameObject g)
    {
        output.WriteLine(g.name + ": position " + g.transform.position + ", rotation " + g.transform.rotation + ", active " + g.active);
        Renderer r = g.renderer;
        if (r != null && r.sharedMaterial != null)
            output.WriteLine("  material: texture " + r.sharedMaterial.mainTexture + ", colour " + r.sharedMaterial.color + ", offset " + r.sharedMaterial.mainTextureOffset);
        foreach (Component c in g.GetComponents(typeof(Component)))
        {
            // Only public instance fields are listed, leaving out any declared on Component
            // itself.
            IEnumerable<string> fields = c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.DeclaringType != typeof(Component))
                .Select(f => f.Name + "=" + Text(f.GetValue(c)));
            // Colour and isPlaying are properties, not fields, so they are added by hand.
            if (c is GUIText) fields = fields.Concat(new[] { "colour=" + ((GUIText)c).material.color });
            if (c is AudioSource) fields = fields.Concat(new[] { "isPlaying=" + ((AudioSource)c).isPlaying });
            Behaviour b = c as Behaviour;
            output.WriteLine("  " + c.GetType().Name + (b != null && !b.enabled ? " (disabled)" : "") + ": " + string.Join(", ", fields));
        }
    }

    static string Text(object v)
    {
        if (v is Array) return "[" + string.Join(" ", ((Array)v).Cast<object>().Select(Text)) + "]";
        UnityEngine.Object o = v as UnityEngine.Object;
        // The cast to object tests for a real null reference; the second test uses the engine's
        // overloaded ==, under which a destroyed object prints "null" instead of its name.
        if ((object)o != null) return o == null ? "null" : o.name;
        // Invariant culture keeps '.' as the decimal point in printed numbers.
        return v == null ? "null" : Convert.ToString(v, CultureInfo.InvariantCulture);
    }
}
