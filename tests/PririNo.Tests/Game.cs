using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A fresh scene as the start program builds it, with its own save folder; runs the program's commands.
public class Game : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "pririno-test-" + Guid.NewGuid());
    readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;

    public Game(params string[] prefs)
    {
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", folder);
        Console.SetOut(log);
        EngineLoop.Reset();
        foreach (var pref in prefs) Run("pref " + pref);
        Scene.Build();
        EngineLoop.Frame();
    }

    // Runs commands; returns what they and the game printed.
    public string Run(params string[] lines)
    {
        var output = new StringWriter();
        var commands = new Commands(output);
        int start = log.GetStringBuilder().Length;
        foreach (var line in lines) commands.Execute(line);
        return log.ToString().Substring(start) + output;
    }

    public string Get(string path) => Run("get " + path).Trim().Split('\n')[^1].Split(" = ", 2)[1].Trim();

    // Starts the program again on the same save folder.
    public void Restart()
    {
        EngineLoop.Reset();
        Scene.Build();
        EngineLoop.Frame();
    }

    public void Dispose()
    {
        EngineLoop.Reset();
        Console.SetOut(console);
        Directory.Delete(folder, true);
    }
}
