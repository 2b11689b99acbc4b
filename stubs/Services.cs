/*
 * Stand-in of Unity's engine, made to run these scripts without Unity: time, input, application,
 * log, PlayerPrefs, scenes, WWW and asset bundles, and the UI button. Asset bundles are the
 * placeholder text files of assets/: one object a line, indented one space a level, then an
 * optional local position "x y z" and the classes of its components ("-Name": disabled).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine
{
    public static class Time
    {
        public static readonly float deltaTime = 1f / 30;
        public static float time { get; internal set; }
    }

    public enum TouchPhase { Began, Moved }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>The host's clicks; there are no touches.</summary>
    public static class Input
    {
        internal static bool clicked, held;
        public static Vector3 mousePosition { get; internal set; }
        public static Touch[] touches { get { return new Touch[0]; } }
        public static int touchCount { get { return 0; } }

        public static bool GetMouseButtonDown(int button) { return clicked && button == 0; }

        public static bool GetMouseButton(int button) { return held && button == 0; }

        public static Touch GetTouch(int index) { return touches[index]; }
    }

    public enum RuntimePlatform { StandIn, Android, IPhonePlayer }

    public static class Application
    {
        /// <summary>Set by the host.</summary>
        public static string dataPath { get; set; }
        /// <summary>Set by the host.</summary>
        public static string persistentDataPath { get; set; }
        public static RuntimePlatform platform { get { return RuntimePlatform.StandIn; } }
        public static event Action quitting;

        public static void Quit() { quitting?.Invoke(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }

        /// <summary>Nothing is drawn.</summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color = new Color(), float duration = 0) { }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out string value) ? value : defaultValue; }

        public static void SetString(string key, string value) { values[key] = value; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>file://P reads P; jar:file://A!/B reads A/B. The read is done before the first yield.</summary>
    public class WWW
    {
        public AssetBundle assetBundle { get; }

        public WWW(string url)
        {
            string path = url.StartsWith("jar:file://") ? url.Substring(11).Replace("!/", "/") : url.Substring(7);
            if (File.Exists(path)) assetBundle = AssetBundle.Read(path);
            else Console.WriteLine("Error: WWW could not read " + url);
        }
    }

    public class AssetBundle
    {
        public Object mainAsset { get; private set; }

        /// <summary>Frees the bundle; clones made from it stay.</summary>
        public void Unload(bool unloadAllLoadedObjects) { mainAsset = null; }

        internal static AssetBundle Read(string path)
        {
            List<GameObject> line = new List<GameObject>();
            foreach (string text in File.ReadAllLines(path).Where(t => t.Trim().Length > 0))
            {
                int depth = text.Length - text.TrimStart(' ').Length;
                string[] words = text.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                GameObject obj = new GameObject(words[0], false);
                int next = 1;
                float[] xyz = words.Skip(1).Take(3).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
                if (xyz.Length == 3 && !xyz.Any(float.IsNaN))
                {
                    obj.transform.localPosition = new Vector3(xyz[0], xyz[1], xyz[2]);
                    next = 4;
                }
                foreach (string word in words.Skip(next))
                {
                    string name = word.TrimStart('-');
                    Component component = obj.AddComponent(Type.GetType(name + ", Assembly-CSharp") ?? Type.GetType("UnityEngine." + name));
                    if (word.StartsWith("-")) ((Behaviour)component).enabled = false;
                }
                line.RemoveRange(depth, line.Count - depth);
                if (depth > 0) obj.transform.parent = line[depth - 1].transform;
                line.Add(obj);
            }
            return new AssetBundle { mainAsset = line[0] };
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string active = "";

        public static Scene GetActiveScene() { return new Scene { name = active }; }

        /// <summary>There are no scene files: the objects of the replaced scene are destroyed and none come.</summary>
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject obj in Host.scene.Where(g => g.transform.parent == null)) Object.Destroy(obj);
            active = sceneName;
        }

        /// <summary>One scene is loaded at a time, and the last loaded scene cannot be unloaded.</summary>
        public static bool UnloadScene(string sceneName) { return false; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction listeners;

        public void AddListener(UnityAction call) { listeners += call; }

        /// <summary>The host's click.</summary>
        public void Invoke() { listeners?.Invoke(); }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public class Button : EventSystems.UIBehaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }
}

namespace UnityEngine.VR
{
    /// <summary>Empty: it lets the scripts' using of this namespace resolve.</summary>
    public class VRSettings { }
}
