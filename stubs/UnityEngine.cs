// Stand-in for the Unity engine (UnityEngine): not Unity, and no scene, art or physics of the game.
// It holds only the members the game's scripts use, with Unity's shapes, and runs them plainly:
// a list of live objects, a fixed-step frame loop (Start, Update, Invoke, coroutines, destroys,
// level loads), SendMessage, and one printed line for what a player would see or hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The stand-in's own driver, used by the start host and the tests (not part of Unity).</summary>
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;
        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
        static int? levelToLoad;
        internal static double now;

        class Routine { public MonoBehaviour owner; public IEnumerator body; public double resumeAt; }

        /// <summary>Empties the scene and every engine state, and sets the level that is loaded.</summary>
        public static void Reset(int level)
        {
            foreach (GameObject go in scene.ToList()) go.Kill();
            scene.Clear(); invokes.Clear(); routines.Clear(); destroys.Clear();
            levelToLoad = null; now = 0;
            Application.loadedLevel = level;
            Time.timeScale = 1f; Time.deltaTime = 0f;
            Input.mousePosition = Vector3.zero;
            Input.axes.Clear();
            PlayerPrefs.values.Clear();
            Random.generator = new System.Random(0);
            Camera.current = null;
        }

        /// <summary>Runs whole frames covering the given simulated seconds.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
        }

        public static void Frame()
        {
            // Every frame lasts exactly FrameTime times timeScale, so a run gives the same result
            // each time; Unity's deltaTime is the measured length of the last frame instead.
            Time.deltaTime = FrameTime * Time.timeScale;
            now += Time.deltaTime;
            foreach (MonoBehaviour mb in Behaviours())
                if (mb.startPending && mb.enabled && mb.gameObject.activeInHierarchy && !mb.destroyed)
                {
                    mb.startPending = false;
                    Call(mb, "Start");
                }
            foreach (MonoBehaviour mb in Behaviours())
                if (!mb.startPending && mb.enabled && mb.gameObject.activeInHierarchy && !mb.destroyed)
                    Call(mb, "Update");
            foreach (var inv in invokes.Where(i => i.due <= now + 1e-6).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(inv);
                if (!inv.owner.destroyed) Call(inv.owner, inv.method);
            }
            foreach (Routine r in routines.ToList())
                if (r.resumeAt <= now + 1e-6) Step(r);
            foreach (var d in destroys.Where(d => d.due <= now + 1e-6).ToList())
            {
                destroys.Remove(d);
                Kill(d.target);
            }
            if (levelToLoad is int level)
            {
                levelToLoad = null;
                foreach (GameObject go in scene.ToList())
                    if (!go.kept && go.transform.parent == null) go.Kill();
                Application.loadedLevel = level;
                Print("level loaded: " + level);
            }
        }

        static List<MonoBehaviour> Behaviours() =>
            scene.ToList().SelectMany(go => go.components.OfType<MonoBehaviour>().ToList()).ToList();

        internal static void Print(string line) => Console.WriteLine(line);

        internal static void LoadLevel(int level) => levelToLoad = level;

        internal static void Invoke(MonoBehaviour owner, string method, float delay) =>
            invokes.Add((owner, method, now + delay));

        internal static void CancelInvoke(MonoBehaviour owner, string method) =>
            invokes.RemoveAll(i => i.owner == owner && i.method == method);

        internal static void ScheduleDestroy(Object target, float delay) => destroys.Add((target, now + delay));

        static void Kill(Object target)
        {
            if (target is GameObject go) go.Kill();
            else if (target is Component c && !c.destroyed) { c.destroyed = true; c.gameObject.components.Remove(c); c.gameObject.gone.Add(c.GetType()); }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            Step(r);
            if (r.body != null) routines.Add(r);
            return new Coroutine();
        }

        static void Step(Routine r)
        {
            if (r.owner.destroyed || !r.body.MoveNext())
            {
                routines.Remove(r);
                r.body = null;
                return;
            }
            r.resumeAt = r.body.Current is WaitForSeconds w ? now + w.seconds : now + FrameTime / 2;
        }

        /// <summary>Calls a method of a script by name, public or private, as Unity's messages do.</summary>
        internal static object Call(MonoBehaviour target, string method, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= args.Length);
                if (m != null)
                {
                    try { return m.Invoke(target, args.Take(m.GetParameters().Length).ToArray()); }
                    catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                }
            }
            return null;
        }
    }

    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) { if (!(obj is null)) Engine.ScheduleDestroy(obj, t); }

        /// <summary>
        /// Only a GameObject can be cloned in this stub: a component passed in fails the cast and
        /// throws, whereas Unity clones the component's object and returns the copied component.
        /// </summary>
        public static Object Instantiate(Object original) => ((GameObject)original).Clone(null);

        public static void DontDestroyOnLoad(Object target) => ((target as GameObject) ?? ((Component)target).gameObject).kept = true;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly List<Type> gone = new List<Type>();
        internal bool active = true, kept;

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            if (inScene) Engine.scene.Add(this);
        }

        /// <summary>The active object of that name; else a blank placeholder for the scene object that is not shipped.</summary>
        public static GameObject Find(string name) =>
            Engine.scene.FirstOrDefault(go => go.name == name && go.activeInHierarchy) ?? new GameObject(name);

        internal bool activeInHierarchy => active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
        /// scripts when its activation changes.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T found) return found;
            // An engine or plug-in component the scene would hold: a blank one. A game script, or one destroyed: none.
            return typeof(T).Assembly == typeof(GameObject).Assembly && !typeof(T).IsAbstract && !gone.Any(typeof(T).IsAssignableFrom) ? AddComponent<T>() : null;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(c => req.type.IsInstanceOfType(c))) AddComponent(req.type);
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour mb)
            {
                mb.startPending = true;
                // Awake runs at once even when the object is inactive, and OnEnable is never
                // called; Unity holds Awake back until the object is first active and then calls
                // OnEnable.
                Engine.Call(mb, "Awake");
            }
            return component;
        }

        /// <summary>Calls the method on every script of the object; no receiver is no error.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // Unity's SendMessage by default logs an error when no script has the method; this
            // stub stays silent.
            foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToList())
                if (!mb.destroyed) Engine.Call(mb, methodName, value == null ? new object[0] : new[] { value });
        }

        /// <summary>
        /// No script is told of its end here, while Unity calls OnDestroy on each script of a
        /// destroyed object.
        /// </summary>
        internal void Kill()
        {
            if (destroyed) return;
            foreach (Transform child in transform.children.ToList()) child.gameObject.Kill();
            destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            transform.parent?.children.Remove(transform);
            Engine.scene.Remove(this);
        }

        internal GameObject Clone(Transform parent)
        {
            var copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, active = active };
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            copy.transform.localRotation = transform.localRotation;
            if (parent != null) copy.transform.SetParentKeepLocal(parent);
            foreach (Component c in components.Where(c => !(c is Transform)))
            {
                Component cc = c.Copy(copy);
                if (cc is MonoBehaviour mb) { mb.startPending = true; Engine.Call(mb, "Awake"); }
            }
            foreach (Transform child in transform.children.ToList()) child.gameObject.Clone(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component Copy(GameObject owner)
        {
            // MemberwiseClone is shallow. The copy's array and class fields share the original's
            // instances, and references to objects inside the cloned hierarchy still point at the
            // originals. Unity's Instantiate copies serialized values and redirects such
            // references to the clones.
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            owner.components.Add(copy);
            return copy;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Turning enabled on or off calls nothing here; Unity calls OnEnable or OnDisable on the
        /// script.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool startPending;

        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);
        public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Call(this, methodName));
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public sealed class Coroutine { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type type;
        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }

    /// <summary>Position and scale follow the parent's (no parent rotation: the game is flat).</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        internal Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + Vector3.Scale(parentTransform.lossyScale, localPosition);
            set => localPosition = parentTransform == null ? value : Vector3.Unscale(value - parentTransform.position, parentTransform.lossyScale);
        }

        /// <summary>Setting it keeps the world position and scale, as Unity does.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 worldPosition = position, worldScale = lossyScale;
                SetParentKeepLocal(value);
                position = worldPosition;
                localScale = value == null ? worldScale : Vector3.Unscale(worldScale, value.lossyScale);
            }
        }

        internal void SetParentKeepLocal(Transform value)
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }

        public Transform GetChild(int index) => children[index];

        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        /// <summary>A 1x1 sprite: centred on the position, sized by the scale.</summary>
        public Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
            }
        }
    }

    public class MeshRenderer : Renderer { }
    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D { }
    public class Rigidbody2D : Component { }
    public class Canvas : Behaviour { }

    /// <summary>What the host hands to OnCollisionEnter2D: the other object.</summary>
    public class Collision2D
    {
        public Collision2D(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
        public Collider2D collider => gameObject.GetComponent<Collider2D>();
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public bool loop { get; set; }
        /// <summary>
        /// With no clip, isPlaying stays true until Stop; Unity clears it when a non-looping clip
        /// ends.
        /// </summary>
        public void Play() { isPlaying = true; Engine.Print("sound: " + name); }
        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Likewise this isPlaying stays true until Stop, where Unity's turns false once a
        /// non-looping system has finished.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    /// <summary>One screen unit is one world unit: the host gives pointer points in world units.</summary>
    public class Camera : Behaviour
    {
        internal static Camera current;
        /// <summary>
        /// With no camera set, this creates and keeps one named Main Camera; Unity instead returns
        /// null when no enabled camera tagged MainCamera exists.
        /// </summary>
        public static Camera main => current == null ? current = new GameObject("Main Camera").AddComponent<Camera>() : current;
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static void LoadLevel(int index) => Engine.LoadLevel(index);
        public static void OpenURL(string url) => Engine.Print("url opened: " + url);
    }

    public static class Input
    {
        /// <summary>Set by the host (Unity's is read-only).</summary>
        public static Vector3 mousePosition { get; set; }
        public static bool multiTouchEnabled { get; set; }
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        /// <summary>The axis value the player's stick gives, -1 to 1: 0 until the host sets it.</summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
        /// <summary>Set by the host, as the player's stick would (not Unity).</summary>
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("log: " + message);
    }

    public static class Handheld
    {
        public static void Vibrate() => Engine.Print("vibrate");
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    /// <summary>Kept in memory for the process.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) => values.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) => values[key] = value;
    }

    /// <summary>Prefabs are not shipped: a blank placeholder prefab of that name, outside the scene.</summary>
    public static class Resources
    {
        public static Object Load(string path, Type systemTypeInstance) => new GameObject(path, false);
    }

    public static class Random
    {
        internal static System.Random generator = new System.Random(0);
        public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
        public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);
    }

    public static class Mathf
    {
        public static float Floor(float f) => (float)Math.Floor(f);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => $"({x:F2}, {y:F2})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0f) { }
        public static Vector3 zero => new Vector3(0f, 0f, 0f);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        internal static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        internal static Vector3 Unscale(Vector3 a, Vector3 b) =>
            new Vector3(b.x == 0 ? a.x : a.x / b.x, b.y == 0 ? a.y : a.y / b.y, b.z == 0 ? a.z : a.z / b.z);
        internal float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

        /// <summary>Degrees; turns about z, then x, then y, as Unity does.</summary>
        public static Quaternion Euler(float x, float y, float z) => Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);

        static Quaternion Axis(float ax, float ay, float az, float degrees)
        {
            double half = degrees * Math.PI / 360.0;
            float s = (float)Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
            a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        /// <summary>The angles Euler would take to give this rotation, each in [0, 360).</summary>
        public Vector3 eulerAngles
        {
            get
            {
                double ex = Math.Asin(Math.Max(-1.0, Math.Min(1.0, 2.0 * (w * x - y * z))));
                double ey = Math.Atan2(2.0 * (w * y + x * z), 1.0 - 2.0 * (x * x + y * y));
                double ez = Math.Atan2(2.0 * (w * z + x * y), 1.0 - 2.0 * (x * x + z * z));
                return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
            }
        }

        static float Degrees(double radians) => (float)((radians * 180.0 / Math.PI % 360.0 + 360.0) % 360.0);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
    }

    public struct Bounds
    {
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
        public Vector3 center { get; }
        public Vector3 size { get; }
        public Vector3 min => center - size * 0.5f;
        public Vector3 max => center + size * 0.5f;
    }
}
