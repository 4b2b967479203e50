// Stand-in for the Unity engine's objects, components and frame loop (UnityEngine): just what the
// game's scripts, the host and the tests call. No physics, rendering or sound behind it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Components are copied field by field with MemberwiseClone, so a field pointing into the
        /// original's hierarchy still points there, whereas Unity remaps such references to the
        /// copy.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = Copy(original);
            copy.name = original.name + "(Clone)";
            if (copy.activeSelf) Engine.Enable(copy);
            return copy;
        }

        static GameObject Copy(GameObject original)
        {
            var copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
            copy.transform.position = original.transform.position;
            copy.transform.localEulerAngles = original.transform.localEulerAngles;
            foreach (Component c in original.components.Skip(1))
            {
                Component clone = c.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject).transform.parent = copy.transform;
            return copy;
        }

        /// <summary>
        /// Only a GameObject is queued, and removing it later sends no OnDisable or OnDestroy,
        /// whereas Unity also destroys components and sends both messages.
        /// </summary>
        public static void Destroy(Object obj, float t = 0) => Engine.destroys.Add((obj as GameObject, Time.time + t));

        /// <summary>
        /// A component throws on the cast here, whereas Unity accepts a component and keeps its
        /// whole object.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj)
        {
            var go = (GameObject)obj;
            if (Engine.roots.Remove(go)) Engine.kept.Add(go);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Engine.roots.Add(this);
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            bool wasLive = activeInHierarchy;
            activeSelf = value;
            if (Engine.building) return;
            if (value && activeInHierarchy) Engine.Enable(this);
            if (!value && wasLive) Engine.Disable(this);
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

        /// <summary>
        /// A script without the method is passed over silently here, whereas Unity's default
        /// requires a receiver and logs an error when there is none.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour mb in GetComponents<MonoBehaviour>()) Engine.Send(mb, methodName, value);
        }

        /// <summary>
        /// Awake and OnEnable wait for the object's next enabling here, whereas Unity calls them at
        /// once on an active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public static GameObject Find(string path)
        {
            string[] names = path.Split('/');
            if (names.Length == 1) return Engine.All(true).FirstOrDefault(g => g.name == path);
            GameObject found = Engine.roots.Concat(Engine.kept).FirstOrDefault(g => g.activeSelf && g.name == names[0]);
            foreach (string n in names.Skip(1))
                found = found?.transform.children.Select(t => t.gameObject).FirstOrDefault(g => g.activeSelf && g.name == n);
            return found;
        }

        /// <summary>
        /// Any tag is accepted here, whereas Unity throws for a tag that is not defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.All(true).FirstOrDefault(g => g.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
        internal virtual Component Clone() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, on;

        internal override Component Clone()
        {
            var c = (MonoBehaviour)base.Clone();
            c.awoken = c.started = c.on = false;
            return c;
        }

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add(new Engine.Call { target = this, method = methodName, due = Time.time + time, repeat = repeatRate });

        public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(c => c.target == this && c.method == methodName);

        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        Vector3 euler;
        /// <summary>
        /// Position is a plain field with no parent applied, unlike Unity's world position.
        /// </summary>
        public Vector3 position;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                else { Engine.roots.Remove(gameObject); Engine.kept.Remove(gameObject); }
                parentTransform = value;
                if (value != null) value.children.Add(this);
                else Engine.roots.Add(gameObject);
            }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public Vector3 localEulerAngles
        {
            get => euler;
            set => euler = Quaternion.Euler(value.x, value.y, value.z).eulerAngles;
        }

        /// <summary>
        /// This gives the local angles, just as localRotation does, whereas Unity's rotation is the
        /// world one.
        /// </summary>
        public Quaternion rotation { get => new Quaternion { eulerAngles = euler }; set => localEulerAngles = value.eulerAngles; }
        public Quaternion localRotation { get => rotation; set => rotation = value; }

        /// <summary>
        /// The angles are added to the euler angles, whereas Unity composes a rotation, so the
        /// results differ when more than one axis turns.
        /// </summary>
        public void Rotate(float x, float y, float z) => localEulerAngles = euler + new Vector3(x, y, z);

        // Turns a local direction into the world: about z, then x, then y, as Unity orders euler angles.
        public Vector3 TransformDirection(Vector3 v)
        {
            v = Turn(v.x, v.y, euler.z, (a, b) => new Vector3(a, b, v.z));
            v = Turn(v.y, v.z, euler.x, (a, b) => new Vector3(v.x, a, b));
            return Turn(v.z, v.x, euler.y, (a, b) => new Vector3(b, v.y, a));
        }

        static Vector3 Turn(float a, float b, float degrees, Func<float, float, Vector3> make)
        {
            double r = degrees * Math.PI / 180, cos = Math.Cos(r), sin = Math.Sin(r);
            return make((float)(a * cos - b * sin), (float)(a * sin + b * cos));
        }
    }

    // Not a Unity API: the engine's part for the host and the tests. Scenes are builders registered by
    // name; a frame runs Starts, Updates, due Invokes, LateUpdates, due Destroys, then a scene load.
    public static class Engine
    {
        internal class Call { public MonoBehaviour target; public string method; public double due; public float repeat; }

        internal static readonly List<GameObject> roots = new List<GameObject>(), kept = new List<GameObject>();
        internal static readonly List<Call> invokes = new List<Call>();
        internal static readonly List<(GameObject go, float time)> destroys = new List<(GameObject, float)>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static bool building;
        internal static string pendingScene;
        internal static double now;
        public static string scene;
        public static bool quitting;

        public static void Register(string name, Action build) => builders[name] = build;

        // Starts the game afresh at a scene: kept objects, Invokes and time go too.
        public static void Boot(string name)
        {
            kept.Clear();
            now = 0;
            quitting = false;
            Load(name);
        }

        internal static void LoadScene(string name)
        {
            if (builders.ContainsKey(name)) pendingScene = name;
            else Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
        }

        static void Load(string name)
        {
            roots.Clear();
            invokes.RemoveAll(c => !kept.Contains(Root(c.target.gameObject)));
            destroys.Clear();
            pendingScene = null;
            scene = name;
            building = true;
            try { builders[name](); }
            finally { building = false; }
            foreach (GameObject go in roots.ToList()) if (go.activeSelf) Enable(go);
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds * 60) && !quitting; i++) Frame();
        }

        public static void Key(KeyCode key) => Input.key = key;
        public static void Touch(Vector2 position, TouchPhase phase) => Input.touches.Add(new Touch { position = position, phase = phase });

        public static void Frame()
        {
            now += Time.deltaTime;
            foreach (MonoBehaviour mb in Live().Where(b => !b.started).ToList())
            {
                mb.started = true;
                Send(mb, "Start");
            }
            foreach (MonoBehaviour mb in Live().Where(b => b.started).ToList()) if (IsLive(mb)) Send(mb, "Update");
            foreach (Call call in invokes.Where(c => c.due <= now).OrderBy(c => c.due).ToList())
            {
                if (!invokes.Contains(call)) continue;
                if (call.repeat > 0) call.due += call.repeat;
                else invokes.Remove(call);
                Send(call.target, call.method);
            }
            foreach (MonoBehaviour mb in Live().Where(b => b.started).ToList()) if (IsLive(mb)) Send(mb, "LateUpdate");
            foreach (var d in destroys.Where(d => d.time <= now).ToList())
            {
                destroys.Remove(d);
                if (d.go.transform.parent != null) d.go.transform.parent.children.Remove(d.go.transform);
                roots.Remove(d.go);
                kept.Remove(d.go);
                invokes.RemoveAll(c => c.target.gameObject == d.go);
            }
            Input.key = null;
            Input.touches.Clear();
            if (pendingScene != null) Load(pendingScene);
        }

        // Every object of the scene and the kept ones, depth first; only the active ones if asked.
        public static IEnumerable<GameObject> All(bool activeOnly = false)
        {
            IEnumerable<GameObject> Walk(GameObject go) =>
                activeOnly && !go.activeSelf ? Enumerable.Empty<GameObject>()
                : go.transform.children.SelectMany(t => Walk(t.gameObject)).Prepend(go);
            return roots.Concat(kept).ToList().SelectMany(Walk);
        }

        static GameObject Root(GameObject go) => go.transform.parent == null ? go : Root(go.transform.parent.gameObject);
        static bool IsLive(MonoBehaviour mb) => mb.enabled && mb.gameObject.activeInHierarchy;
        static IEnumerable<MonoBehaviour> Live() => All(true).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled);

        internal static void Enable(GameObject go)
        {
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (!go.activeInHierarchy) return;
                if (!mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
                if (mb.enabled && !mb.on) { mb.on = true; Send(mb, "OnEnable"); }
            }
            foreach (Transform child in go.transform.children.ToList()) if (child.gameObject.activeInHierarchy) Enable(child.gameObject);
        }

        internal static void Disable(GameObject go)
        {
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().Where(b => b.on).ToList())
            {
                mb.on = false;
                Send(mb, "OnDisable");
            }
            foreach (Transform child in go.transform.children.ToList()) if (child.gameObject.activeSelf) Disable(child.gameObject);
        }

        // Calls a script's message by name, private too, as Unity does; scripts without it are skipped.
        internal static void Send(MonoBehaviour mb, string message, params object[] args)
        {
            var key = (mb.GetType(), message);
            if (!methods.TryGetValue(key, out MethodInfo method))
                methods[key] = method = mb.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(mb, method.GetParameters().Length == 0 ? null : args);
        }
    }
}
