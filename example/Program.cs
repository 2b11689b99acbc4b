/*
 * The start: does the host's part for the all-in-one story (Unity's loop, the scene, the Android
 * side's message and the user's taps) on the stand-ins of stubs/.
 *   dotnet run --project example -- example/story.json beizi beizi beizi beizi fei xinfeng xinzhi beizi
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Vuforia;

public static class Story
{
    /// <summary>The folder that holds assets/, above the program.</summary>
    public static string Root()
    {
        string dir = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "assets"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        return dir;
    }

    /// <summary>Both loaders' URLs reach assets/: dataPath + "!/assets/" and persistentDataPath + "/".</summary>
    public static void SetPaths()
    {
        string root = Root();
        Application.dataPath = root;
        Application.persistentDataPath = Path.Combine(root, "assets");
    }

    public static void BuildScene()
    {
        GameObject light = new GameObject("Directional Light");
        light.AddComponent<JsonTe>();
        light.AddComponent<LoadAB>();
        light.AddComponent<alldonghua>();
        light.AddComponent<SendMessage66>();
        Stage().AddComponent<ComponentFactoryStarterBehaviour>();
    }

    /// <summary>The AR stage: "Camera" (returned) and "ImageTarget", where the clones are parked.</summary>
    public static GameObject Stage()
    {
        GameObject camera = new GameObject("Camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        new GameObject("ImageTarget").AddComponent<ImageTargetBehaviour>();
        return camera;
    }

    /// <summary>What lies under ImageTarget, active and within the camera's 100 units.</summary>
    public static List<GameObject> OnScreen()
    {
        List<GameObject> found = new List<GameObject>();
        Collect(GameObject.Find("ImageTarget").transform, found);
        return found;
    }

    static void Collect(Transform parent, List<GameObject> found)
    {
        foreach (Transform child in parent)
        {
            if (!child.gameObject.activeInHierarchy) continue;
            if ((child.position - Camera.main.transform.position).magnitude <= 100) found.Add(child.gameObject);
            Collect(child, found);
        }
    }

    /// <summary>A click at the screen point of the object.</summary>
    public static void Click(GameObject target)
    {
        Vector3 offset = target.transform.position - Camera.main.transform.position;
        Host.Click(new Vector3(offset.x, offset.y, 0));
    }

    /// <summary>Clicks the object of that name that is on screen; false when there is none.</summary>
    public static bool Tap(string name)
    {
        GameObject target = OnScreen().FirstOrDefault(g => g.name == name);
        if (target != null) Click(target);
        return target != null;
    }

    public static void Main(string[] args)
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        SetPaths();
        BuildScene();
        GameObject.Find("Directional Light").SendMessage("ReceiveJson", File.ReadAllText(args[0]).Trim(), SendMessageOptions.DontRequireReceiver);
        foreach (string name in args.Skip(1))
        {
            Host.Run(10);
            Console.WriteLine(Tap(name) ? "== tap " + name : "== " + name + " is not on screen");
            // One more frame, in which what the tap added starts.
            Host.Frame();
            if (quit)
            {
                Console.WriteLine("== the app quit");
                return;
            }
            Console.WriteLine("== on screen: " + string.Join(", ", OnScreen().Select(g => g.name)));
        }
        Console.WriteLine("== the taps ran out");
    }
}
