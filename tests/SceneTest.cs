using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scene and the singletons are static, as in Unity: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene on the editor platform.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Host.Scene.Clear();
        Application.platform = RuntimePlatform.LinuxEditor;
    }

    /// <summary>
    /// Runs the action and returns the lines that it printed.
    /// </summary>
    protected static string[] Output(Action action)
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
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }
}
