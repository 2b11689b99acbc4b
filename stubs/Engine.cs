/*
 * Stand-in of Unity's engine, made to run these scripts without Unity: objects, components, the
 * one scene of the process, the lifecycle (Awake, Start, Update), coroutines and Destroy. Host is
 * the host's part: it steps frames, clicks a screen point and resets the world.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

        /// <summary>
        /// Only a GameObject can be copied here: any other Object, such as a component, makes the
        /// cast throw, while Unity copies the component's whole GameObject and returns the copied
        /// component.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject clone = ((GameObject)original).Clone(null);
            clone.name += "(Clone)";
            Host.Wake(clone);
            return clone;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Awake has already run inside this call, before position and rotation are set, so
            // Awake sees the original's place; in Unity the copy is placed before its Awake runs.
            GameObject clone = (GameObject)Instantiate(original);
            clone.transform.position = position;
            clone.transform.localRotation = rotation;
            return clone;
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj) Host.doomed.Add(obj);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Host.Active<T>().FirstOrDefault();
        }
    }

    public enum SendMessageOptions { DontRequireReceiver }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();
        internal readonly bool inScene;

        public GameObject(string name) : this(name, true) { }

        /// <summary>An object outside the scene is a bundle's prefab: not found, not updated.</summary>
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            if (inScene) Host.scene.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only Awake is called, for scripts not yet awoken, and deactivating calls nothing;
        /// Unity's OnEnable and OnDisable are never called by this stub.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) Host.Wake(this);
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            Attach(component);
            if (component is MonoBehaviour behaviour && inScene && activeInHierarchy) Host.Awake(behaviour);
            return component;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

        /// <summary>
        /// Inactive children and their components are included, unlike Unity's default, which skips
        /// inactive objects.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = components.OfType<T>().ToList();
            foreach (Transform child in transform) found.AddRange(child.gameObject.GetComponentsInChildren<T>());
            return found.ToArray();
        }

        public static GameObject Find(string name)
        {
            return Host.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Host.scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        }

        public void SendMessage(string methodName, SendMessageOptions options) { Send(methodName, new object[0]); }

        public void SendMessage(string methodName, object value, SendMessageOptions options) { Send(methodName, new[] { value }); }

        void Send(string methodName, object[] args)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo method = script.GetType().GetMethods(Host.AnyInstance)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
                method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour) behaviour.addedFrame = Host.frame;
        }

        /// <summary>Copies this object, its components and its children into the scene, with no Awake yet.</summary>
        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, layer = layer, activeSelf = activeSelf };
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            foreach (Component component in components.Where(c => !(c is Transform))) copy.Attach(component.Copy());
            foreach (Transform child in transform) child.gameObject.Clone(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        internal Component Copy()
        {
            // MemberwiseClone copies every field, non-serialized ones too, and references into the
            // original's hierarchy still point there; Unity copies serialized fields and remaps
            // such references to the clone.
            Component copy = (Component)MemberwiseClone();
            if (copy is MonoBehaviour behaviour) behaviour.awoken = behaviour.started = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal int addedFrame;

        public void StartCoroutine(IEnumerator routine)
        {
            Host.Routine running = new Host.Routine { owner = this, body = routine };
            if (Host.Advance(running)) Host.routines.Add(running);
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>The parent's world position plus localPosition; rotation and scale are not composed.</summary>
        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>Setting it keeps the world position.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
    }

    /// <summary>The host's part: Unity's loop and the user's clicks.</summary>
    public static class Host
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public float time;
        }

        internal const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static int frame;

        /// <summary>One frame: Start for the scripts added before it, Update, coroutines, then Destroy.</summary>
        public static void Frame()
        {
            // LateUpdate and FixedUpdate are never called in this loop, unlike Unity's.
            frame++;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> scripts = scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started && s.addedFrame < frame && Runs(s)))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in scripts.Where(s => s.started && Runs(s))) Call(script, "Update");
            foreach (Routine running in routines.ToList())
            {
                // A coroutine stops only when its owner is destroyed or its body ends;
                // deactivating the owner's object does not stop it, as it would in Unity.
                if (running.owner.destroyed || (frame >= running.frame && Time.time >= running.time && !Advance(running)))
                    routines.Remove(running);
            }
            foreach (Object obj in doomed.ToList()) Remove(obj);
            doomed.Clear();
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--) Frame();
        }

        /// <summary>A click at a screen point: pressed on the first frame, held for the given number of frames.</summary>
        public static void Click(Vector3 screenPoint, int frames = 1)
        {
            Input.mousePosition = screenPoint;
            Input.clicked = Input.held = true;
            for (; frames > 0; frames--)
            {
                Frame();
                Input.clicked = false;
            }
            Input.held = false;
        }

        public static void Reset()
        {
            scene.Clear();
            routines.Clear();
            doomed.Clear();
            frame = 0;
            Time.time = 0;
            PlayerPrefs.values.Clear();
            SceneManagement.SceneManager.active = "";
        }

        /// <summary>The components of type T on the objects active in the scene.</summary>
        internal static IEnumerable<T> Active<T>()
        {
            return scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>();
        }

        static bool Runs(MonoBehaviour script)
        {
            return !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;
        }

        internal static void Awake(MonoBehaviour script)
        {
            script.awoken = true;
            Call(script, "Awake");
        }

        /// <summary>Awake for the scripts of an object that is now active in the scene, and of its children.</summary>
        internal static void Wake(GameObject obj)
        {
            if (!obj.inScene || !obj.activeInHierarchy) return;
            foreach (MonoBehaviour script in obj.components.OfType<MonoBehaviour>().Where(s => !s.awoken).ToList()) Awake(script);
            foreach (Transform child in obj.transform) Wake(child.gameObject);
        }

        static void Call(MonoBehaviour script, string name)
        {
            MethodInfo method = script.GetType().GetMethod(name, AnyInstance, null, Type.EmptyTypes, null);
            try
            {
                method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        /// <summary>Runs a coroutine to its next yield; false when it has ended.</summary>
        internal static bool Advance(Routine running)
        {
            try
            {
                if (!running.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return false;
            }
            running.frame = frame + 1;
            // Only WaitForSeconds waits by time; any other yielded value, a nested IEnumerator
            // included, resumes on the next frame, whereas Unity waits for a nested coroutine to
            // end.
            running.time = running.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            return true;
        }

        /// <summary>
        /// No OnDestroy is called on the removed scripts, unlike Unity.
        /// </summary>
        static void Remove(Object obj)
        {
            if (obj is GameObject gone)
            {
                foreach (Transform child in gone.transform) Remove(child.gameObject);
                gone.transform.parent = null;
                foreach (Component component in gone.components) component.destroyed = true;
                gone.destroyed = true;
                scene.Remove(gone);
            }
            else if (obj is Component component)
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
            }
        }
    }
}
