// The scenes, built in code since scene files are not written: each holds the objects, names,
// tags, prefabs, textures and inspector values that its scripts look up.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
    // The build order, for Application.LoadLevel by index.
    public static readonly string[] BuildOrder = { "0Menu", "0", "1", "2", "BJ", "cards", "balls", "puzzle", "02luckylep", "candy20", "candy20sa", "wheel", "bonus", "lep", "lepsa" };

    static readonly Dictionary<string, System.Action> builders = new Dictionary<string, System.Action>();

    // An unknown name gives an empty scene.
    public static void Build(string name)
    {
        System.Action build;
        if (builders.TryGetValue(name, out build)) build();
    }
}
