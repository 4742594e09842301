// Stand-in for Unity's camera and physics: a perspective Camera, Physics.Raycast against the box
// colliders of active objects, Rigidbody (spin only: no gravity, no solver) and Collision. The
// host reports contacts with Collision.Report; the engine's mouse messages (OnMouseDown) are sent
// from here too.
using System;
using System.Linq;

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
    }

    public class Collider : Component { }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public float maxAngularVelocity = 7;
        public Vector3 angularVelocity;
    }

    public class Collision
    {
        public Rigidbody rigidbody;

        /// <summary>The host reports that obj touches other: OnCollisionEnter goes to obj's components.</summary>
        public static void Report(GameObject obj, GameObject other)
        {
            var collision = new Collision { rigidbody = other.GetComponent<Rigidbody>() };
            foreach (var c in obj.components.ToList()) Player.Send(c, "OnCollisionEnter", collision);
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public static Camera main =>
            GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        float TanHalf => (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
        float Aspect => (float)Screen.width / Screen.height;

        public Ray ScreenPointToRay(Vector3 p)
        {
            var dir = new Vector3((2 * p.x / Screen.width - 1) * TanHalf * Aspect, (2 * p.y / Screen.height - 1) * TanHalf, 1);
            return new Ray(transform.position, transform.rotation * dir);
        }

        /// <summary>Screen pixels from the bottom left; z is the depth in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            return new Vector3((v.x / v.z / (TanHalf * Aspect) + 1) * Screen.width / 2, (v.y / v.z / TanHalf + 1) * Screen.height / 2, v.z);
        }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            float best = float.MaxValue;
            foreach (var box in Player.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<BoxCollider>()))
            {
                Quaternion inv = Quaternion.Inverse(box.transform.rotation);
                Vector3 o = inv * (ray.origin - box.transform.position) - box.center, d = inv * ray.direction;
                // near starts at 0, so a ray whose origin is inside a box hits that box at
                // distance 0. Unity's Raycast does not detect a collider that its origin is
                // inside.
                float near = 0, far = float.MaxValue;
                bool miss = false;
                for (int axis = 0; axis < 3 && !miss; axis++)
                {
                    float oa = axis == 0 ? o.x : axis == 1 ? o.y : o.z, da = axis == 0 ? d.x : axis == 1 ? d.y : d.z;
                    float half = (axis == 0 ? box.size.x : axis == 1 ? box.size.y : box.size.z) / 2;
                    if (Math.Abs(da) < 1e-8f) { miss = Math.Abs(oa) > half; continue; }
                    float t1 = (-half - oa) / da, t2 = (half - oa) / da;
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                    miss = near > far;
                }
                if (!miss && near < best)
                {
                    best = near;
                    hit = new RaycastHit { collider = box };
                }
            }
            return hit.collider != null;
        }

        internal static void Step(float dt)
        {
            foreach (var rb in Player.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Rigidbody>()))
            {
                if (rb.isKinematic || rb.angularVelocity == Vector3.zero) continue;
                if (rb.angularVelocity.magnitude > rb.maxAngularVelocity) rb.angularVelocity = rb.angularVelocity.normalized * rb.maxAngularVelocity;
                rb.transform.rotation = Quaternion.AngleAxis(rb.angularVelocity.magnitude * dt * Mathf.Rad2Deg, rb.angularVelocity) * rb.transform.rotation;
            }
        }

        /// <summary>The engine sends OnMouseDown to the object under the mouse when the left button goes down.</summary>
        internal static void SendMouseDown(Vector2 position)
        {
            if (Camera.main != null && Raycast(Camera.main.ScreenPointToRay(position), out var hit))
                foreach (var c in hit.collider.gameObject.components.ToList()) Player.Send(c, "OnMouseDown");
        }
    }
}
