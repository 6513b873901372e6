// A plain stand-in for the Unity engine's physics: no collisions, joints or gravity. Casts test
// axis-aligned boxes made from each collider's position and lossy scale, and a Rigidbody
// integrates its forces in the fixed step.
using System;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
        public Vector3 point;
        public Rigidbody rigidbody => collider == null ? null : collider.attachedRigidbody;
        public Transform transform => rigidbody != null ? rigidbody.transform : collider == null ? null : collider.transform;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.GetComponent<Rigidbody>() != null) return t.GetComponent<Rigidbody>();
                return null;
            }
        }
    }

    public class BoxCollider : Collider { }

    public class Rigidbody : Component
    {
        public float mass = 1f, drag;
        public bool isKinematic;
        public Vector3 velocity;
        Vector3 _force;

        public void AddForce(Vector3 force) => _force += force;

        internal void Integrate(float step)
        {
            if (!isKinematic)
            {
                velocity = (velocity + _force / mass * step) * Math.Max(0f, 1f - drag * step);
                transform.position += velocity * step;
            }
            _force = Vector3.zero;
        }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~4;

        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) =>
            Cast(ray.origin, Vector3.zero, ray.direction, out hit, maxDistance, DefaultRaycastLayers);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask) =>
            Cast(origin, Vector3.zero, direction, out hit, maxDistance, layerMask);

        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask) =>
            Cast(origin, Vector3.one * radius, direction, out hit, maxDistance, layerMask);

        /// <summary>
        /// The orientation argument is ignored here, so the box is always swept axis-aligned.
        /// Unity's BoxCast turns the box by it.
        /// </summary>
        public static bool BoxCast(Vector3 center, Vector3 halfExtents, Vector3 direction, out RaycastHit hit,
            Quaternion orientation, float maxDistance, int layerMask = DefaultRaycastLayers) =>
            Cast(center, halfExtents, direction, out hit, maxDistance, layerMask);

        // The swept shape is taken as a box of the given half extents: each collider's box is grown by
        // it and met by a ray. A collider that the cast starts inside is missed, as in Unity.
        static bool Cast(Vector3 origin, Vector3 extents, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask)
        {
            hit = default;
            Vector3 d = direction.normalized;
            foreach (Collider c in SceneManager.ActiveComponents<Collider>())
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Vector3 center = c.transform.position, scale = c.transform.lossyScale;
                float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
                for (int i = 0; i < 3; i++)
                {
                    float half = Math.Abs(scale[i]) / 2 + Math.Abs(extents[i]);
                    if (Math.Abs(d[i]) < 1e-6f)
                    {
                        if (Math.Abs(origin[i] - center[i]) > half) exit = float.NegativeInfinity;
                        continue;
                    }
                    float t1 = (center[i] - half - origin[i]) / d[i], t2 = (center[i] + half - origin[i]) / d[i];
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (enter > exit || enter < 0 || enter > maxDistance) continue;
                if (hit.collider == null || enter < hit.distance)
                    hit = new RaycastHit { collider = c, distance = enter, point = origin + d * enter };
            }
            return hit.collider != null;
        }
    }
}
