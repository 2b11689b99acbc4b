/*
 * Stand-in of Unity's engine, made to run these scripts without Unity: the built-in components
 * (camera, collider, renderer, animation, particles) and raycasts. Nothing is drawn: a renderer
 * keeps its material's values, an animation only records that it plays.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>The first active Camera on an object tagged MainCamera.</summary>
        public static Camera main
        {
            get { return Host.scene.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        /// <summary>One screen unit is one world unit; the ray looks along +z.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(transform.position + new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1));
        }
    }

    public class Collider : Component { }

    public class BoxCollider : Collider { }

    public static class Physics
    {
        /// <summary>The nearest active BoxCollider whose box (centre: world position, size: localScale) the ray enters.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
        {
            hitInfo = new RaycastHit();
            float nearest = float.PositiveInfinity;
            foreach (BoxCollider box in Host.Active<BoxCollider>())
            {
                float entry = Entry(ray, box.transform.position, box.transform.localScale);
                if (entry <= maxDistance && entry < nearest)
                {
                    nearest = entry;
                    hitInfo = new RaycastHit { collider = box, point = ray.origin + ray.direction * entry };
                }
            }
            return hitInfo.collider != null;
        }

        /// <summary>Where the ray enters the box, or infinity when it misses it.</summary>
        static float Entry(Ray ray, Vector3 centre, Vector3 size)
        {
            float enter = 0, leave = float.PositiveInfinity;
            float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z }, direction = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] low = { centre.x - size.x / 2, centre.y - size.y / 2, centre.z - size.z / 2 };
            float[] high = { centre.x + size.x / 2, centre.y + size.y / 2, centre.z + size.z / 2 };
            for (int axis = 0; axis < 3; axis++)
            {
                if (direction[axis] == 0)
                {
                    if (origin[axis] < low[axis] || origin[axis] > high[axis]) return float.PositiveInfinity;
                    continue;
                }
                float t1 = (low[axis] - origin[axis]) / direction[axis], t2 = (high[axis] - origin[axis]) / direction[axis];
                enter = Math.Max(enter, Math.Min(t1, t2));
                leave = Math.Min(leave, Math.Max(t1, t2));
            }
            return enter <= leave ? enter : float.PositiveInfinity;
        }
    }

    public class Texture : Object { }

    public class Material
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public Texture mainTexture;

        public Color GetColor(string name) { return colors.TryGetValue(name, out Color value) ? value : new Color(); }

        public void SetColor(string name, Color value) { colors[name] = value; }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
    }

    public class ParticleSystem : Component
    {
        public float startSize;
    }

    public class ParticleSystemRenderer : Renderer
    {
        public float lengthScale, velocityScale;
    }
}
