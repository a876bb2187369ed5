using System;
using System.IO;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is global: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh game through the host, with PlayerPrefs in a file of its own.</summary>
public abstract class GameTest : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
    protected readonly Session Game;
    protected string Log = "";

    protected GameTest()
    {
        Game = new Session(prefs, 1);
    }

    /// <summary>Runs the commands, keeping what they printed in Log.</summary>
    protected string Run(params string[] commands)
    {
        foreach (var c in commands) Log += Game.Run(c);
        return Log;
    }

    /// <summary>A new game with its BITCOIN stored, as the Entrance stores it.</summary>
    protected void NewMonster()
    {
        Run("load Title", "call SetInitialParameter", "load Entrance", "call Bitcoin.Status");
    }

    protected static string TextAt(string path) { return Session.Resolve(path).GetComponent<Text>().text; }

    protected static bool Active(string path) { return Session.Resolve(path).activeInHierarchy; }

    public void Dispose()
    {
        Assert.Empty(Engine.Errors);
        File.Delete(prefs);
    }
}
