// Stand-in for Unity's physics, camera and navigation (UnityEngine, UnityEngine.AI): box colliders
// that touch send OnCollisionStay each frame, rays find the nearest collider, bodies move by their
// velocity, those with useGravity fall onto the collider under them, and agents walk straight to
// their destination.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezePosition = 14 }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        // Off unless set, unlike Unity: here nothing holds a body up but what it lands on.
        public bool useGravity;
        public float mass = 1f;
        public RigidbodyConstraints constraints;
        // ForceMode.Force over one physics step of 0.02 s.
        public void AddForce(Vector3 force) => velocity += force * (0.02f / mass);
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public Vector3 center;
        public Vector3 size = Vector3.one;

        // A box of this size around the object's position; scale and rotation leave it as it is.
        internal (Vector3 min, Vector3 max) Bounds
        {
            get
            {
                Vector3 c = transform.position + center, s = size / 2f;
                return (c - s, c + s);
            }
        }
    }

    public class BoxCollider : Collider { }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 GetPoint(float distance) => origin + direction * distance;
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform => collider?.transform;
    }

    public static class Physics
    {
        static List<Collider> Colliders() =>
            Engine.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToList();

        internal static void Contacts()
        {
            List<Collider> all = Colliders();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (a.gameObject == b.gameObject || (a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null)) continue;
                    var (amin, amax) = a.Bounds;
                    var (bmin, bmax) = b.Bounds;
                    if (amin.x > bmax.x || bmin.x > amax.x || amin.y > bmax.y || bmin.y > amax.y || amin.z > bmax.z || bmin.z > amax.z) continue;
                    Tell(a.gameObject, b);
                    Tell(b.gameObject, a);
                }
        }

        // Collision messages reach disabled behaviours too, as in Unity.
        static void Tell(GameObject go, Collider other)
        {
            if (go.destroyed || other.destroyed) return;
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().Where(b => b.awoken).ToList())
                Engine.Send(b, "OnCollisionStay", new Collision { collider = other });
        }

        internal static void Move(float dt)
        {
            foreach (GameObject g in Engine.Live().Where(g => g.activeInHierarchy).ToList())
                foreach (Component c in g.components.ToList())
                {
                    // Any frozen position axis stops all motion by velocity and gravity here,
                    // while Unity freezes only the named axes.
                    if (c is Rigidbody rb && !rb.isKinematic && (rb.constraints & RigidbodyConstraints.FreezePosition) == 0)
                    {
                        if (rb.useGravity) Fall(rb, dt);
                        else g.transform.position += rb.velocity * dt;
                    }
                    if (c is AI.NavMeshAgent agent && agent.enabled && agent.hasDestination)
                        g.transform.position = Vector3.MoveTowards(g.transform.position, agent.destination, agent.speed * dt);
                }
        }

        // A body whose bottom passes the top of a collider under it in this step rests on that top.
        static void Fall(Rigidbody rb, float dt)
        {
            // Gravity is a fixed 9.81 downward here; Unity takes it from Physics.gravity, whose
            // default is the same.
            rb.velocity.y -= 9.81f * dt;
            Collider own = rb.GetComponent<Collider>();
            float bottomBefore = own?.Bounds.min.y ?? 0;
            rb.transform.position += rb.velocity * dt;
            if (own == null) return;
            var (min, max) = own.Bounds;
            float top = float.NegativeInfinity;
            foreach (Collider c in Colliders().Where(c => c.gameObject != rb.gameObject))
            {
                var (cmin, cmax) = c.Bounds;
                if (cmin.x <= max.x && min.x <= cmax.x && cmin.z <= max.z && min.z <= cmax.z && cmax.y <= bottomBefore && cmax.y > min.y)
                    top = Math.Max(top, cmax.y);
            }
            if (float.IsNegativeInfinity(top)) return;
            rb.transform.position += new Vector3(0, top - min.y, 0);
            rb.velocity = Vector3.zero;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) =>
            Raycast(new Ray(origin, direction), out hitInfo);

        // The nearest collider the ray crosses; one that holds the origin is passed over.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float best = float.PositiveInfinity;
            foreach (Collider c in Colliders())
            {
                var (min, max) = c.Bounds;
                float near = float.NegativeInfinity, far = float.PositiveInfinity;
                float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
                float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
                bool miss = false;
                for (int k = 0; k < 3 && !miss; k++)
                {
                    if (Math.Abs(d[k]) < 1e-9f) { miss = o[k] < lo[k] || o[k] > hi[k]; continue; }
                    float t1 = (lo[k] - o[k]) / d[k], t2 = (hi[k] - o[k]) / d[k];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (miss || near > far || near < 0f || near >= best) continue;
                best = near;
                hitInfo = new RaycastHit { collider = c, distance = near, point = ray.GetPoint(near) };
            }
            return hitInfo.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The camera's enabled flag is not checked here, while Unity's Camera.main gives the first
        /// enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main =>
            GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        // One world unit per screen unit, around the camera, along its facing.
        public Ray ScreenPointToRay(Vector3 pos) => new Ray(transform.position + transform.right * pos.x + transform.up * pos.y, transform.forward);
        /// <summary>
        /// The same flat mapping as ScreenPointToRay, with pos.z as distance along the facing;
        /// Unity maps pixels through the camera's projection instead.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 pos) =>
            transform.position + transform.right * pos.x + transform.up * pos.y + transform.forward * pos.z;
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        Vector3 target;
        internal bool hasDestination;
        public Vector3 destination { get => target; set { target = value; hasDestination = true; } }
    }
}
