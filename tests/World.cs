using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One world a process: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh world for each test, with the asset paths set and quits counted.</summary>
public abstract class World
{
    protected static int quits;

    static World() { Application.quitting += () => quits++; }

    protected World()
    {
        Host.Reset();
        Story.SetPaths();
        quits = 0;
    }

    /// <summary>A tappable object under ImageTarget.</summary>
    protected static GameObject Piece(string name, float x, float y)
    {
        GameObject piece = new GameObject(name);
        piece.transform.parent = GameObject.Find("ImageTarget").transform;
        piece.transform.localPosition = new Vector3(x, y, 0);
        piece.AddComponent<BoxCollider>();
        return piece;
    }

    /// <summary>The names of ImageTarget's children, in the order they came.</summary>
    protected static string[] Parked()
    {
        return GameObject.Find("ImageTarget").transform.Cast<Transform>().Select(t => t.gameObject.name).ToArray();
    }

    /// <summary>What the action prints.</summary>
    protected static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).magnitude < 1e-3, $"({actual.x}, {actual.y}, {actual.z})");
    }
}
