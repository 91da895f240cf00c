using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's scene is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets the scene example/ builds, and runs frames on it as the engine would.
/// </summary>
public abstract class SceneTest
{
    protected const float Frame = 1f / 30;

    protected readonly Scene scene;

    protected SceneTest()
    {
        Engine.Clear();
        scene = Scene.Build();
    }

    protected static void Wait(float seconds = Frame)
    {
        for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds / Frame)); i++)
        {
            Engine.RunFrame(Frame);
        }
    }

    protected static string[] Active(params GameObject[] objects)
    {
        return objects.Where(o => o.activeSelf).Select(o => o.name).ToArray();
    }

    protected static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
