// Starts the game as Unity's player would: loads a scene, then runs the typed commands.
//   dotnet run --project example -- [SCENE] [--seed N] [--data DIR] < commands.txt
using System;

static class Program
{
    static void Main(string[] args)
    {
        string scene = "";
        int? seed = null;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--seed") seed = int.Parse(args[++i]);
            else if (args[i] == "--data") UnityEngine.Application.persistentDataPath = args[++i];
            else scene = args[i];
        }
        Host host = new Host(Console.Out, seed);
        host.Run("load " + scene);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try { host.Run(line); }
            catch (ArgumentException e) { Console.WriteLine("error: " + e.Message); }
        }
    }
}
