// The scenes, built in code since scene files are not written: each holds the objects, names,
// tags, prefabs, textures and inspector values that its scripts look up.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
    // The build order, for Application.LoadLevel by index.
    public static readonly string[] BuildOrder = { "0Menu", "0", "1", "2", "BJ", "cards", "balls", "puzzle", "02luckylep", "candy20", "candy20sa", "wheel", "bonus", "lep", "lepsa" };

    static readonly Dictionary<string, System.Action> builders = new Dictionary<string, System.Action>
    {
        { "BJ", BJ },
        { "cards", Cards },
        { "balls", Balls },
        { "puzzle", Puzzle },
        { "02luckylep", LuckyLeprechaun },
        { "candy20", Candy20 },
        { "candy20sa", Candy20sa },
        { "wheel", Wheel },
        { "bonus", Bonus },
    };

    // An unknown name gives an empty scene.
    public static void Build(string name)
    {
        System.Action build;
        if (builders.TryGetValue(name, out build)) build();
    }

    // An active scene object with these components.
    static GameObject Make(string name, Vector3 position, params Type[] components)
    {
        GameObject g = new GameObject(name);
        g.transform.position = position;
        foreach (Type t in components) g.AddComponent(t);
        return g;
    }

    // A prefab: kept outside the scene until it is instantiated.
    static GameObject Prefab(string name, params Type[] components)
    {
        return Engine.Prefab(Make(name, Vector3.zero, components));
    }

    static Camera MainCamera(Vector3 position, Vector3 rotation, params Type[] components)
    {
        GameObject g = Make("Main Camera", position, components);
        g.tag = "MainCamera";
        g.transform.rotation = Quaternion.Euler(rotation);
        return g.AddComponent<Camera>();
    }

    static Texture2D Texture(string name) { return new Texture2D(1, 1) { name = name }; }

    // Every texture field left empty gets a blank texture named after the field.
    static void TexturesByField(Component c)
    {
        foreach (FieldInfo f in c.GetType().GetFields())
            if (f.FieldType == typeof(Texture) && f.GetValue(c) == null) f.SetValue(c, Texture(f.Name));
    }
}
