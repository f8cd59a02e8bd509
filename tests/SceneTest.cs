using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scene and PlayerPrefs are the engine stand-in's static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a first launch of the example's scene, not yet woken.</summary>
public abstract class SceneTest
{
    /// <summary>What the scripts, the stand-in and the ad stand-ins wrote to the console.</summary>
    protected readonly StringWriter Output = new StringWriter();

    protected SceneTest()
    {
        EngineLoop.Clear();
        PlayerPrefs.DeleteAll();
        System.Console.SetOut(Output);
        Scene.Build();
    }

    /// <summary>Quits and starts the game again: a new scene, the saved prefs kept.</summary>
    protected static void Relaunch()
    {
        EngineLoop.Clear();
        Scene.Build();
        EngineLoop.Frame();
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            EngineLoop.Frame();
    }

    protected static T Find<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static string Text(string name)
    {
        return Find<Text>(name).text;
    }
}
