// Stand-in for the Unity engine's object model and player loop (UnityEngine.Object, GameObject,
// Component, Behaviour, MonoBehaviour, Transform, Time). Not Unity's code: a small host that runs
// the game's scripts on simulated time. Player is the host's own API for the example and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
    [AttributeUsage(AttributeTargets.Class)] public class RequireComponent : Attribute { public RequireComponent(Type type) { } }

    public class Object
    {
        string _name = "";
        internal bool destroyed;

        public virtual string name { get => _name; set => _name = value; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public override bool Equals(object other) => ReferenceEquals(this, other) || (other == null && destroyed);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        /// <summary>Clones the object with its children and components; references inside the copy point at the copy.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            var map = new Dictionary<object, object>();
            // The original must be a GameObject here, so passing a component fails this cast.
            // Unity clones the component's object and returns the copy's matching component.
            GameObject copy = CloneHierarchy((GameObject)(Object)original, map);
            foreach (var pair in map.ToList())
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            copy.name = original.name + "(Clone)";
            copy.transform.parent = parent;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var o in map.Values.OfType<Component>().ToList()) Player.Activate(o);
            return (T)(Object)copy;
        }

        static GameObject CloneHierarchy(GameObject original, Dictionary<object, object> map)
        {
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.active = original.active;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            copy.transform.localScale = original.transform.localScale;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (var c in original.components.Where(c => !(c is Transform)))
                map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType(), true), false);
            foreach (var child in original.transform.children)
                CloneHierarchy(child.gameObject, map).transform.SetParentLocal(copy.transform);
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            foreach (var f in SerializedFields(from))
                f.SetValue(to, MapValue(f.GetValue(from), map));
        }

        /// <summary>The fields Unity serializes: public or [SerializeField], declared below Component.</summary>
        internal static IEnumerable<FieldInfo> SerializedFields(Component c)
        {
            // This stub includes public readonly fields and [NonSerialized] fields, though Unity
            // serializes neither.
            for (var type = c.GetType(); type != typeof(Component); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.IsPublic || f.IsDefined(typeof(SerializeField)))
                        yield return f;
        }

        static object MapValue(object value, Dictionary<object, object> map)
        {
            if (value == null) return null;
            if (map.TryGetValue(value, out var mapped)) return mapped;
            if (value is Array array)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(MapValue(array.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (var item in list) copy.Add(MapValue(item, map));
                return copy;
            }
            // Any other reference, such as an instance of a plain serializable class, is shared
            // with the original here, while Unity gives the copy its own value.
            return value;
        }

        /// <summary>
        /// Destruction happens at once here. Unity defers it to the end of the frame, so until then
        /// the object still tests as live.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go) Player.DestroyObject(go);
            else if (obj is Component c) Player.DestroyComponent(c);
            else obj.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true;
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; private set; }
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)Attach(new Transform(), false);
            Player.objects.Add(this);
        }

        internal Component Attach(Component c, bool activate)
        {
            c.gameObject = this;
            if (c is Transform t && transform != null)
            {
                t.ReplaceOf(transform);
                components[0] = t;
                transform = t;
                return t;
            }
            components.Add(c);
            // Unity gives a new component's serialized lists an empty list.
            foreach (var f in SerializedFields(c))
                if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>) && f.GetValue(c) == null)
                    f.SetValue(c, Activator.CreateInstance(f.FieldType));
            if (activate) Player.Activate(c);
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type) => Attach((Component)Activator.CreateInstance(type, true), true);

        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T t && !c.destroyed) return t;
            return default;
        }

        public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();

        public bool CompareTag(string tag) => this.tag == tag;

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool wasActive = activeInHierarchy;
            active = value;
            if (wasActive != activeInHierarchy) Player.ActiveChanged(this, activeInHierarchy);
        }

        /// <summary>
        /// In this stub a tag that no object uses just gives an empty array, unlike Unity, which
        /// throws for a tag that is not defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Player.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
    }

    public class Behaviour : Component
    {
        bool _enabled = true;

        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (gameObject.activeInHierarchy) Player.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) =>
            Player.invokes.Add((this, methodName, Time.time + time));

        public void CancelInvoke() => Player.invokes.RemoveAll(i => i.owner == (object)this);

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            // The first step runs even on an inactive object here. Unity refuses to start a
            // coroutine on an inactive object and logs an error.
            if (routine.MoveNext()) Player.coroutines.Add(coroutine);
            return coroutine;
        }
    }

    public class Transform : Component
    {
        Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        /// <summary>Setting the parent keeps the world pose, as in Unity.</summary>
        public Transform parent
        {
            get => _parent;
            set
            {
                // Only world position and rotation are kept here. Unity's parent change also keeps
                // the world scale by adjusting localScale.
                Vector3 p = position;
                Quaternion r = rotation;
                SetParentLocal(value);
                position = p;
                rotation = r;
            }
        }

        internal void SetParentLocal(Transform value)
        {
            bool wasActive = gameObject.activeInHierarchy;
            _parent?.children.Remove(this);
            _parent = value;
            _parent?.children.Add(this);
            if (wasActive != gameObject.activeInHierarchy) Player.ActiveChanged(gameObject, !wasActive);
        }

        internal void ReplaceOf(Transform old)
        {
            localPosition = old.localPosition;
            localRotation = old.localRotation;
            localScale = old.localScale;
            _parent = old._parent;
            if (_parent != null) _parent.children[_parent.children.IndexOf(old)] = this;
            children.AddRange(old.children);
            foreach (var child in children) child._parent = this;
        }

        public Vector3 position
        {
            // Parent scale is ignored here: world position is the parent's position plus its
            // rotation applied to localPosition, while Unity also scales by the parents'
            // localScale.
            get => _parent == null ? localPosition : _parent.position + _parent.rotation * localPosition;
            set => localPosition = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * (value - _parent.position);
        }

        public Quaternion rotation
        {
            get => _parent == null ? localRotation : _parent.rotation * localRotation;
            set => localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
        }

        public Vector3 localEulerAngles
        {
            get => localRotation.eulerAngles;
            set => localRotation = Quaternion.Euler(value);
        }

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 up => rotation * Vector3.up;

        /// <summary>
        /// In this stub, Find searches direct children by exact name only. Unity's Find also
        /// follows slash-separated paths.
        /// </summary>
        public Transform Find(string n) => children.FirstOrDefault(c => c.name == n);

        public void Rotate(float xAngle, float yAngle, float zAngle) =>
            localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
    }

    /// <summary>
    /// The host: runs the player loop on simulated time (Awake and OnEnable when a component is
    /// added, Start before the first Update, FixedUpdate every 0.02 s, Invoke, coroutines, tweens)
    /// and prints what the player would show to <see cref="output"/>.
    /// </summary>
    public static class Player
    {
        public const float FixedDeltaTime = 0.02f;
        public static float frameTime = 1f / 60f;
        public static TextWriter output;
        public static readonly List<string> errors = new List<string>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static bool inFrame;
        static readonly HashSet<Component> awoken = new HashSet<Component>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        static float fixedTime;

        public static void Print(string line) => output?.WriteLine(line);

        public static IEnumerable<GameObject> Objects => objects.ToList();

        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds - 1e-4f; t += frameTime) Frame();
        }

        public static void Frame()
        {
            inFrame = true;
            Time.deltaTime = Time.unscaledDeltaTime = frameTime;
            Time.time += frameTime;
            Time.unscaledTime += frameTime;

            foreach (var b in Behaviours())
                if (started.Add(b)) Send(b, "Start");

            while (fixedTime + FixedDeltaTime <= Time.time + 1e-5f)
            {
                fixedTime += FixedDeltaTime;
                // Time.time keeps the frame's time during FixedUpdate here, whereas Unity returns
                // the fixed-step time inside FixedUpdate.
                Time.deltaTime = FixedDeltaTime;
                foreach (var b in Behaviours()) Send(b, "FixedUpdate");
                Physics.Step(FixedDeltaTime);
            }
            Time.deltaTime = frameTime;

            foreach (var b in Behaviours()) Send(b, "Update");

            foreach (var i in invokes.Where(i => i.due <= Time.time + 1e-5f).ToList())
            {
                invokes.Remove(i);
                if (i.owner) Send(i.owner, i.method);
            }

            foreach (var c in coroutines.ToList())
            {
                if (!c.owner || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); continue; }
                // Each coroutine advances one step per frame whatever it yields, so a
                // WaitForSeconds or a nested routine waits just one frame here, unlike in Unity.
                if (!Guard(() => c.routine.MoveNext())) coroutines.Remove(c);
            }

            DG.Tweening.DOTween.Step(frameTime);
            UnityEngine.Input.EndFrame();
            inFrame = false;
            SceneManagement.SceneManager.LoadPending();
        }

        static List<Behaviour> Behaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Behaviour>())
                .Where(b => b.enabled && !b.destroyed).ToList();

        /// <summary>Destroys every object and clears the clock's pending work, as unloading a scene does.</summary>
        public static void Unload()
        {
            foreach (var o in objects.Where(o => o.transform.parent == null).ToList()) Object.Destroy(o);
            invokes.Clear();
            coroutines.Clear();
            DG.Tweening.DOTween.Clear();
            InputSystem.InputAction.enabledActions.Clear();
        }

        internal static void Activate(Component c)
        {
            if (!c.gameObject.activeInHierarchy) return;
            if (awoken.Add(c)) Send(c, "Awake");
            if (c is Behaviour b && b.enabled) Send(c, "OnEnable");
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            foreach (var c in go.components.ToList())
                if (nowActive) Activate(c);
                else if (c is Behaviour b && b.enabled) Send(c, "OnDisable");
            foreach (var child in go.transform.children.ToList())
                if (child.gameObject.active) ActiveChanged(child.gameObject, nowActive);
        }

        internal static void DestroyObject(GameObject go)
        {
            foreach (var child in go.transform.children.ToList()) DestroyObject(child.gameObject);
            foreach (var c in go.components.ToList()) DestroyComponent(c);
            go.transform.SetParentLocal(null);
            go.destroyed = true;
            objects.Remove(go);
        }

        internal static void DestroyComponent(Component c)
        {
            if (c is Behaviour b && b.enabled && c.gameObject.activeInHierarchy) Send(c, "OnDisable");
            if (awoken.Remove(c)) Send(c, "OnDestroy");
            started.Remove(c);
            invokes.RemoveAll(i => i.owner == (object)c);
            c.destroyed = true;
        }

        /// <summary>Calls a message method by name, whatever its access, as Unity does; a method without parameters also takes a message with one.</summary>
        internal static void Send(Component c, string method, params object[] args)
        {
            MethodInfo m = null;
            for (var type = c.GetType(); m == null && type != null; type = type.BaseType)
                m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == method && x.GetParameters().Length <= args.Length)
                    .OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
            if (m == null) return;
            var pass = args.Take(m.GetParameters().Length).ToArray();
            Guard(() => { m.Invoke(c, pass); return true; });
        }

        static bool Guard(Func<bool> call)
        {
            try { return call(); }
            catch (Exception e)
            {
                if (e is TargetInvocationException t) e = t.InnerException;
                errors.Add(e.ToString());
                Print("[exception] " + e.GetType().Name + ": " + e.Message);
                return false;
            }
        }
    }
}
