// Runs typed commands through the example host, as a person would, and returns what it printed.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    // Before any test touches the saved preferences, they go to a folder of this run's own.
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void Init()
    {
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "casino-tests-" + Guid.NewGuid().ToString("N"));
    }

    public static Host Host;
    public static StringWriter Output;

    public static string Run(string scene, string commands, int seed = 1)
    {
        StringWriter output = Output = new StringWriter();
        Host = new Host(output, seed);
        Host.Run("load " + scene);
        foreach (string line in commands.Split('\n')) Host.Run(line);
        return output.ToString();
    }

    public static T Get<T>(string name) where T : Component { return Host.Named(name).GetComponent<T>(); }
}
