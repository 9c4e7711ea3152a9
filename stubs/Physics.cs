// Stand-in for Unity's physics and camera: axis-aligned boxes, the ground plane y = 0, triggers, raycasts and a plain 60-degree pinhole camera. No real physics.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum CollisionFlags { None = 0, Sides = 1, Below = 4 }

    public class Collider : Component
    {
        public bool isTrigger;
        internal virtual Vector3 Min { get { return transform.position; } }
        internal virtual Vector3 Max { get { return transform.position; } }

        internal bool Overlaps(Vector3 min, Vector3 max)
        {
            Vector3 a = Min, b = Max;
            return min.x < b.x && max.x > a.x && min.y < b.y && max.y > a.y && min.z < b.z && max.z > a.z;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = new Vector3(1, 1, 1);
        internal override Vector3 Min { get { return transform.position + center - size / 2; } }
        internal override Vector3 Max { get { return transform.position + center + size / 2; } }
    }

    public class ControllerColliderHit
    {
        public Collider collider;
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
    }

    public class CharacterController : Collider
    {
        public float radius = 0.5f, height = 2f;
        public Vector3 center = Vector3.zero;
        public Vector3 velocity;
        public bool isGrounded;
        List<Collider> inside = new List<Collider>();

        internal override Vector3 Min { get { return transform.position + center - new Vector3(radius, height / 2, radius); } }
        internal override Vector3 Max { get { return transform.position + center + new Vector3(radius, height / 2, radius); } }

        public CollisionFlags Move(Vector3 motion)
        {
            Vector3 start = transform.position, p = start;
            CollisionFlags flags = CollisionFlags.None;
            p.y += motion.y;
            float foot = center.y - height / 2;
            isGrounded = p.y + foot <= 0;
            if (isGrounded) { p.y = -foot; flags |= CollisionFlags.Below; }
            Vector3 h = p + new Vector3(motion.x, 0, motion.z);
            Vector3 half = new Vector3(radius, height / 2, radius);
            Collider wall = Solids().FirstOrDefault(c => c.Overlaps(h + center - half, h + center + half));
            if (wall) flags |= CollisionFlags.Sides; else p = h;
            transform.position = p;
            velocity = Time.deltaTime > 0 ? (p - start) / Time.deltaTime : Vector3.zero;
            if (wall) gameObject.SendToBehaviours("OnControllerColliderHit", new ControllerColliderHit { collider = wall });
            UpdateTriggers();
            return flags;
        }

        IEnumerable<Collider> Solids()
        {
            return EngineHost.components.OfType<BoxCollider>().Where(c => !c.isTrigger && c.gameObject.activeInHierarchy).ToList();
        }

        void UpdateTriggers()
        {
            foreach (BoxCollider t in EngineHost.components.OfType<BoxCollider>().Where(c => c.isTrigger).ToList())
            {
                bool now = t.gameObject.activeInHierarchy && !destroyed && t.Overlaps(Min, Max);
                if (now == inside.Contains(t)) continue;
                if (now) inside.Add(t); else inside.Remove(t);
                string message = now ? "OnTriggerEnter" : "OnTriggerExit";
                t.gameObject.SendToBehaviours(message, this);
                if (!destroyed) gameObject.SendToBehaviours(message, t);
            }
            inside.RemoveAll(c => !c);
        }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit { distance = float.MaxValue };
            foreach (Collider c in EngineHost.components.OfType<Collider>().Where(c => c.gameObject.activeInHierarchy))
            {
                float t = Slab(ray, c.Min, c.Max);
                if (t >= 0 && t <= maxDistance && t < hitInfo.distance)
                    hitInfo = new RaycastHit { collider = c, distance = t, point = ray.origin + ray.direction * t };
            }
            return hitInfo.collider != null;
        }

        static float Slab(Ray r, Vector3 min, Vector3 max)
        {
            float near = 0, far = float.MaxValue;
            float[] o = { r.origin.x, r.origin.y, r.origin.z }, d = { r.direction.x, r.direction.y, r.direction.z };
            float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < lo[i] || o[i] > hi[i]) return -1; continue; }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
                if (near > far) return -1;
            }
            return near;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        public static Camera main
        {
            get { return EngineHost.components.OfType<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.activeInHierarchy && c.tag == "MainCamera"); }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            float t = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), aspect = (float)Screen.width / Screen.height;
            Vector3 local = new Vector3((2 * position.x / Screen.width - 1) * t * aspect, (2 * position.y / Screen.height - 1) * t, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }
}
