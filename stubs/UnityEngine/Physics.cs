// Stand-in for the game engine's physics, camera and input: plain shapes (spheres and boxes, rotation
// ignored), a velocity step without gravity or contact resolution, trigger and collision messages on
// new overlaps, ray casts and overlap tests; a perspective camera; touches and mouse as the host sets
// them. Not the engine's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public bool isKinematic { get; set; }
        public float mass { get; set; } = 1f;

        public void AddForce(Vector3 force) => AddForce(force, ForceMode.Force);
        /// <summary>A kinematic body takes no force.</summary>
        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (isKinematic) return;
            switch (mode)
            {
                case ForceMode.Impulse: velocity += force / mass; break;
                case ForceMode.VelocityChange: velocity += force; break;
                // The velocity changes at once, and Force and Acceleration scale by
                // Time.deltaTime, unlike Unity, which accumulates forces and applies them in the
                // next physics step over Time.fixedDeltaTime.
                case ForceMode.Force: velocity += force * Time.deltaTime / mass; break;
                case ForceMode.Acceleration: velocity += force * Time.deltaTime; break;
            }
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    var rb = t.GetComponent<Rigidbody>();
                    if (rb != null) return rb;
                }
                return null;
            }
        }
        internal bool Live => !gone && enabled && gameObject.inScene && gameObject.activeInHierarchy;
        internal virtual Vector3 Center => transform.position;
        /// <summary>Nearest point of the shape to p.</summary>
        internal virtual Vector3 Closest(Vector3 p) => Center;
        internal virtual float Radius => 0f;
        internal bool Overlaps(Collider other)
        {
            if (other is SphereCollider) return (Closest(other.Center) - other.Center).magnitude <= other.Radius + 1e-5f;
            if (this is SphereCollider) return other.Overlaps(this);
            var a = (BoxCollider)this; var b = (BoxCollider)other;
            Vector3 amin = a.Min, amax = a.Max, bmin = b.Min, bmax = b.Max;
            return amin.x <= bmax.x && amax.x >= bmin.x && amin.y <= bmax.y && amax.y >= bmin.y && amin.z <= bmax.z && amax.z >= bmin.z;
        }
        /// <summary>Distance along the ray to the shape, or -1.</summary>
        internal virtual float Intersect(Ray ray) => -1f;
    }

    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
        public Vector3 center { get; set; }
        internal override Vector3 Center => transform.TransformPoint(center);
        internal override float Radius
        {
            get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); }
        }
        internal override Vector3 Closest(Vector3 p)
        {
            Vector3 d = p - Center;
            return d.magnitude <= Radius ? p : Center + d.normalized * Radius;
        }
        internal override float Intersect(Ray ray)
        {
            Vector3 oc = ray.origin - Center;
            float b = Vector3.Dot(oc, ray.direction), c = oc.sqrMagnitude - Radius * Radius;
            float disc = b * b - c;
            if (disc < 0) return -1f;
            float sq = (float)Math.Sqrt(disc), t = -b - sq;
            if (t < 0) t = -b + sq;
            return t < 0 ? -1f : t;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
        public Vector3 center { get; set; }
        internal override Vector3 Center => transform.position + Vector3.Scale(transform.lossyScale, center);
        Vector3 Half { get { Vector3 s = Vector3.Scale(transform.lossyScale, size) * 0.5f; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)); } }
        internal Vector3 Min => Center - Half;
        internal Vector3 Max => Center + Half;
        internal override Vector3 Closest(Vector3 p)
        {
            Vector3 min = Min, max = Max;
            return new Vector3(Mathf.Clamp(p.x, min.x, max.x), Mathf.Clamp(p.y, min.y, max.y), Mathf.Clamp(p.z, min.z, max.z));
        }
        internal override float Intersect(Ray ray)
        {
            Vector3 min = Min, max = Max;
            float tmin = 0f, tmax = float.MaxValue;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-8f) { if (o[i] < lo[i] || o[i] > hi[i]) return -1f; continue; }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; }
                tmin = Math.Max(tmin, t1);
                tmax = Math.Min(tmax, t2);
                if (tmin > tmax) return -1f;
            }
            return tmin;
        }
    }

    public class Collision
    {
        public Vector3 relativeVelocity { get; internal set; }
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public struct Ray
    {
        public Vector3 origin { get; set; }
        Vector3 dir;
        public Vector3 direction { get => dir; set => dir = value.normalized; }
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; dir = direction.normalized; }
        public Vector3 GetPoint(float distance) => origin + dir * distance;
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }
        public Transform transform => collider?.transform;
    }

    public static class Physics
    {
        internal static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

        static List<Collider> LiveColliders()
        {
            var list = new List<Collider>();
            foreach (var go in Host.objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (var c in go.components)
                        if (c is Collider col && col.Live) list.Add(col);
            return list;
        }

        /// <summary>Moves every non-kinematic body, then sends the messages of the pairs that newly overlap.</summary>
        internal static void Step(float dt)
        {
            foreach (var go in Host.objects.ToArray())
            {
                var rb = go.GetComponent<Rigidbody>();
                if (rb != null && !rb.isKinematic && go.activeInHierarchy) go.transform.position += rb.velocity * dt;
            }

            var cols = LiveColliders();
            var now = new HashSet<(Collider, Collider)>();
            var fresh = new List<(Collider, Collider)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider a = cols[i], b = cols[j];
                    if (a.gameObject == b.gameObject) continue;
                    Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if (ra != null && ReferenceEquals(ra, rb)) continue;
                    if (!a.Overlaps(b)) continue;
                    now.Add((a, b));
                    if (!contacts.Contains((a, b))) fresh.Add((a, b));
                }
            // Pairs that stop overlapping just drop out of the set, and this step sends no exit or
            // stay messages for them, unlike Unity, which sends OnTriggerExit and OnCollisionExit.
            contacts.Clear();
            contacts.UnionWith(now);

            foreach (var (a, b) in fresh)
            {
                if (!a.Live || !b.Live) continue;
                // Trigger messages go out even when neither collider has a Rigidbody, unlike
                // Unity, which needs a Rigidbody on at least one side for trigger events.
                if (a.isTrigger || b.isTrigger)
                {
                    Host.SendToObject(a.gameObject, "OnTriggerEnter", b);
                    Host.SendToObject(b.gameObject, "OnTriggerEnter", a);
                }
                else
                {
                    Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    bool moving = ra != null && !ra.isKinematic || rb != null && !rb.isKinematic;
                    if (!moving) continue;
                    Vector3 va = ra != null ? ra.velocity : Vector3.zero, vb = rb != null ? rb.velocity : Vector3.zero;
                    Host.SendToObject(a.gameObject, "OnCollisionEnter", new Collision { collider = b, relativeVelocity = va - vb });
                    Host.SendToObject(b.gameObject, "OnCollisionEnter", new Collision { collider = a, relativeVelocity = vb - va });
                }
            }
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            var ray = new Ray(origin, direction);
            hitInfo = default(RaycastHit);
            float best = float.MaxValue;
            foreach (var c in LiveColliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                // A ray that starts inside a shape still hits it here, at distance 0 for a box and
                // at the far side for a sphere, unlike Unity, whose ray casts skip colliders that
                // contain the origin.
                float t = c.Intersect(ray);
                if (t < 0 || t > maxDistance || t >= best) continue;
                best = t;
                hitInfo = new RaycastHit { point = ray.GetPoint(t), distance = t, collider = c };
            }
            return best < float.MaxValue;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            var list = new List<Collider>();
            foreach (var c in LiveColliders())
                if ((c.Closest(position) - position).magnitude <= radius) list.Add(c);
            return list.ToArray();
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;

        /// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (var go in Host.objects)
                    if (!go.gone && go.tag == "MainCamera" && go.activeInHierarchy)
                        foreach (var c in go.components)
                            if (c is Camera cam && cam.enabled && !cam.gone) return cam;
                return null;
            }
        }

        /// <summary>A perspective ray from the camera through the screen point (pixels, origin bottom left).</summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            float tan = (float)Math.Tan(fieldOfView * Math.PI / 360.0);
            float aspect = (float)Screen.width / Screen.height;
            float nx = (pos.x / Screen.width) * 2f - 1f, ny = (pos.y / Screen.height) * 2f - 1f;
            Vector3 local = new Vector3(nx * tan * aspect, ny * tan, 1f);
            // The ray starts at the camera position, unlike Unity, where it starts on the near
            // clip plane.
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// These sizes can be set and start at fixed defaults, unlike Unity, where width and height
        /// are read-only and report the actual window or display size.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        public static int touchCount => Host.Touches.Count;
        public static Touch GetTouch(int index) => Host.Touches[index];
        /// <summary>While a touch is down the mouse follows the first touch, as on a phone.</summary>
        public static Vector3 mousePosition => Host.Touches.Count > 0 ? (Vector3)Host.Touches[0].position : Host.MousePosition;
        public static bool GetMouseButton(int button) => Host.MouseButtons[button];
        public static bool GetMouseButtonDown(int button) => Host.MouseButtons[button] && !Host.previousMouse[button];
        public static bool GetMouseButtonUp(int button) => !Host.MouseButtons[button] && Host.previousMouse[button];
    }
}
