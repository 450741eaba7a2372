// Stand-in for the game engine's player loop. The engine loads a scene and drives frames; here the
// host (the example, the tests) builds the scene in code and calls Host.Frame / Host.Run.
// Also holds Instantiate's cloning (Cloner). Not the engine's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();
        internal static bool buildingPrefab;
        internal static double clock;
        internal static int frame;
        const double Epsilon = 1e-4;

        /// <summary>What Input reports as touches; stays as set until the host changes it.</summary>
        public static List<Touch> Touches { get; } = new List<Touch>();
        public static Vector3 MousePosition;
        /// <summary>Left, right and middle mouse buttons held down.</summary>
        public static bool[] MouseButtons = new bool[3];
        internal static bool[] previousMouse = new bool[3];
        public static bool QuitRequested { get; internal set; }

        /// <summary>The file PlayerPrefs is loaded from and saved to; null keeps it in memory.</summary>
        public static string PrefsFile
        {
            get => PlayerPrefs.file;
            set { PlayerPrefs.file = value; PlayerPrefs.Load(); }
        }

        /// <summary>Runs frames of 1/30 s until that much game time has passed or Quit was asked.</summary>
        public static void Run(float seconds)
        {
            double end = clock + seconds - Epsilon;
            while (clock < end && !QuitRequested) Frame(1f / 30f);
        }

        public static void Frame(float deltaTime = 1f / 30f)
        {
            frame++;
            Time.deltaTime = deltaTime;
            clock += deltaTime;

            foreach (var mb in behaviours.ToArray())
                if (!mb.started && Runs(mb)) StartBehaviour(mb);

            // Physics advances once per frame by this frame's own delta, whereas Unity steps
            // physics on a fixed timestep, zero or more times per frame.
            Physics.Step(deltaTime);

            foreach (var mb in behaviours.ToArray())
                if (mb.started && Runs(mb)) SendMessage(mb, "Update");

            // No LateUpdate message is sent in a frame here; Unity sends it to running scripts
            // after Update and the resumed coroutines.
            foreach (var co in coroutines.ToArray()) Resume(co);
            coroutines.RemoveAll(c => c.done || c.stopped);

            foreach (var inv in invokes.ToArray())
            {
                if (inv.due > clock + Epsilon) continue;
                invokes.Remove(inv);
                // A target with no method of that name gets nothing and no message is logged,
                // while Unity's Invoke logs an error for a method it cannot find.
                if (!inv.target.gone) SendMessage(inv.target, inv.method);
            }

            foreach (var d in destroys.ToArray())
            {
                if (d.due > clock + Epsilon) continue;
                destroys.Remove(d);
                DestroyNow(d.obj);
            }

            Array.Copy(MouseButtons, previousMouse, 3);
        }

        /// <summary>Destroys every scene object and zeroes the clock, so tests start clean.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToArray()) MarkGone(go);
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroys.Clear();
            Physics.contacts.Clear();
            clock = 0;
            frame = 0;
            Touches.Clear();
            MousePosition = Vector3.zero;
            MouseButtons = new bool[3];
            previousMouse = new bool[3];
            QuitRequested = false;
            Random.rng = new System.Random(1234);
            Screen.width = 1280;
            Screen.height = 720;
            GoogleMobileAds.Api.RewardBasedVideoAd.Forget();
        }

        internal static bool Runs(MonoBehaviour mb) => !mb.gone && mb.enabled && mb.gameObject.activeInHierarchy;

        static void StartBehaviour(MonoBehaviour mb)
        {
            mb.started = true;
            MethodInfo m = FindMethod(mb.GetType(), "Start");
            if (m == null) return;
            object result = m.Invoke(mb, null);
            if (result is IEnumerator routine) StartCoroutine(mb, routine);
        }

        // ---------------------------------------------------------------- messages

        static readonly Dictionary<(Type, string), MethodInfo> methodCache = new Dictionary<(Type, string), MethodInfo>();

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methodCache.TryGetValue((type, name), out var found)) return found;
            MethodInfo m = null;
            for (Type t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (candidate.Name == name && candidate.GetParameters().Length <= 1) { m = candidate; break; }
            methodCache[(type, name)] = m;
            return m;
        }

        internal static void SendMessage(MonoBehaviour mb, string name, object arg = null)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null) return;
            try
            {
                object result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is IEnumerator routine) StartCoroutine(mb, routine);
            }
            catch (TargetInvocationException e)
            {
                // An exception from a message leaves Frame and skips every script after it in the
                // loop; Unity logs it and goes on with the rest of the frame.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>Sends a physics message to every running script on the object.</summary>
        internal static void SendToObject(GameObject go, string name, object arg)
        {
            foreach (var c in go.components.ToArray())
                if (c is MonoBehaviour mb && Runs(mb)) SendMessage(mb, name, arg);
        }

        // ---------------------------------------------------------------- scene

        internal static void Register(GameObject go)
        {
            go.inScene = true;
            objects.Add(go);
        }

        internal static void ComponentAdded(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                behaviours.Add(mb);
                if (mb.enabled && mb.gameObject.activeInHierarchy) SendMessage(mb, "OnEnable");
            }
        }

        /// <summary>The object (and its subtree) became active or inactive in the hierarchy.</summary>
        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            foreach (var t in Subtree(go.transform))
            {
                if (t != go.transform && !t.gameObject.isActive) continue;
                foreach (var c in t.gameObject.components.ToArray())
                {
                    if (!(c is MonoBehaviour mb) || mb.gone) continue;
                    // Deactivation only stops coroutines here; Unity also sends OnDisable to each
                    // script that was running.
                    if (nowActive) { if (mb.enabled && t.gameObject.activeInHierarchy) SendMessage(mb, "OnEnable"); }
                    else StopAllCoroutines(mb);
                }
            }
        }

        internal static IEnumerable<Transform> Subtree(Transform root)
        {
            yield return root;
            foreach (Transform child in root)
                foreach (var t in Subtree(child)) yield return t;
        }

        internal static void ScheduleDestroy(Object obj, float seconds) => destroys.Add((obj, clock + Math.Max(0f, seconds)));

        static void DestroyNow(Object obj)
        {
            if (obj.gone) return;
            if (obj is GameObject go)
            {
                go.transform.parent?.children.Remove(go.transform);
                MarkGone(go);
            }
            else if (obj is Component c && !(c is Transform))
            {
                c.gameObject.components.Remove(c);
                MarkComponentGone(c);
            }
            else obj.gone = true;
        }

        static void MarkGone(GameObject go)
        {
            foreach (Transform child in go.transform) MarkGone(child.gameObject);
            foreach (var c in go.components) MarkComponentGone(c);
            go.gone = true;
            objects.Remove(go);
        }

        static void MarkComponentGone(Component c)
        {
            // A destroyed script gets no OnDisable or OnDestroy message here, unlike in Unity.
            c.gone = true;
            if (c is MonoBehaviour mb)
            {
                StopAllCoroutines(mb);
                behaviours.Remove(mb);
                invokes.RemoveAll(i => i.target == mb);
            }
        }

        // ---------------------------------------------------------------- coroutines and Invoke

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (var co in coroutines)
                if (co.owner == owner && ReferenceEquals(co.routine, routine)) co.stopped = true;
        }

        internal static void StopAllCoroutines(MonoBehaviour owner)
        {
            foreach (var co in coroutines)
                if (ReferenceEquals(co.owner, owner)) co.stopped = true;
        }

        static void Resume(Coroutine co)
        {
            if (co.done || co.stopped) return;
            if (co.owner.gone) { co.stopped = true; return; }
            if (frame < co.resumeFrame || clock + Epsilon < co.resumeTime) return;
            if (co.until != null && !co.until()) return;
            if (co.waitFor != null && !co.waitFor.done && !co.waitFor.stopped) return;
            Step(co);
        }

        /// <summary>Runs the coroutine up to its next yield and records what it waits for.</summary>
        static void Step(Coroutine co)
        {
            co.until = null;
            co.waitFor = null;
            co.resumeTime = 0;
            co.resumeFrame = 0;
            while (co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                // A coroutine that throws ends and its exception reaches the caller of Frame;
                // Unity also ends the coroutine but only logs the exception.
                try { more = top.MoveNext(); }
                catch { co.done = true; throw; }
                if (co.stopped) return;
                if (!more) { co.stack.Pop(); continue; }
                switch (top.Current)
                {
                    case WaitForSeconds w: co.resumeTime = clock + w.seconds; co.resumeFrame = frame + 1; return;
                    case WaitUntil u: co.until = u.predicate; co.resumeFrame = frame + 1; return;
                    case Coroutine other: co.waitFor = other; return;
                    case IEnumerator nested: co.stack.Push(nested); continue;
                    // Every other yielded value waits one frame here, whereas in Unity
                    // WaitForEndOfFrame resumes at the end of the same frame and
                    // WaitForFixedUpdate after the next physics step.
                    default: co.resumeFrame = frame + 1; return;
                }
            }
            co.done = true;
        }

        internal static void Invoke(MonoBehaviour target, string method, float seconds) => invokes.Add((target, method, clock + seconds));
    }

    /// <summary>Instantiate: a deep copy of the object and its children, references inside the copied
    /// tree pointed at the copy, scripts made new with their public and [SerializeField] fields copied.</summary>
    internal static class Cloner
    {
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent)
        {
            if (original is null || original.gone) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original is GameObject g ? g : ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree(source, null, map, true);

            foreach (var pair in map)
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);

            Transform t = copy.transform;
            if (parent != null) t.SetParent(parent, false);
            if (position.HasValue) t.position = position.Value;
            if (rotation.HasValue) t.rotation = rotation.Value;

            var all = new List<GameObject>();
            foreach (var tr in Host.Subtree(t)) all.Add(tr.gameObject);
            foreach (var go in all) Host.Register(go);
            // Only OnEnable reaches the copies, through ComponentAdded; Unity's Instantiate also
            // calls Awake on each new script before OnEnable.
            foreach (var go in all)
                foreach (var c in go.components.ToArray())
                    if (!c.gone) Host.ComponentAdded(c);

            return original is GameObject ? copy : map[original];
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map, bool isRoot)
        {
            var go = new GameObject(isRoot ? src.name + "(Clone)" : src.name, false)
            {
                tag = src.tag,
                layer = src.layer,
                isActive = src.isActive
            };
            map[src] = go;
            var st = (RectTransform)src.transform;
            var dt = (RectTransform)go.transform;
            map[st] = dt;
            if (parent != null) { parent.children.Add(dt); dt.parentTransform = parent; }
            dt.localPosition = st.localPosition;
            dt.localRotation = st.localRotation;
            dt.localScale = st.localScale;
            dt.sizeDelta = st.sizeDelta;
            foreach (var c in src.components)
            {
                if (c is Transform || c.gone) continue;
                Component n;
                if (c.GetType().Assembly == typeof(Host).Assembly) n = c.CloneState();
                else n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.gameObject = go;
                n.gone = false;
                if (n is MonoBehaviour mb) mb.started = false;
                go.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in src.transform) CopyTree(child.gameObject, dt, map, false);
            return go;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            bool script = from.GetType().Assembly != typeof(Host).Assembly;
            if (script) ((Behaviour)to).enabled = ((Behaviour)from).enabled;
            for (Type type = from.GetType(); type != null && type != typeof(Component); type = type.BaseType)
            {
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(from);
                    if (script)
                    {
                        // A public field marked NonSerialized is still copied here, while Unity's
                        // Instantiate leaves it at the value the new script starts with.
                        if (f.IsInitOnly || !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                        if (type == typeof(Behaviour) || type == typeof(MonoBehaviour)) continue;
                    }
                    else if (!(value is Object)) continue;
                    f.SetValue(to, Remap(value, map));
                }
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case Array a:
                    var arr = (Array)a.Clone();
                    for (int i = 0; i < arr.Length; i++) arr.SetValue(Remap(arr.GetValue(i), map), i);
                    return arr;
                case IList list when value.GetType().IsGenericType && !(value is string):
                    var copy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (var item in list) copy.Add(Remap(item, map));
                    return copy;
                // Any other value, including an instance of a plain serializable class, is shared
                // by original and copy, whereas Unity's Instantiate gives the copy its own
                // instance.
                default: return value;
            }
        }
    }
}
