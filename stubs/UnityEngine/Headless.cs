// Stand-in for the Unity player itself (not a public Unity API): the frame loop, scenes, prefabs, reset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine {
    public static class Headless {
        /// <summary>
        /// Every Frame moves the clock by exactly this much, unlike a player whose frame time
        /// varies. So Run(0.12f) runs ceil(2.4) = 3 frames, and a WaitForSeconds(0.12f) started at
        /// clock 1.00 resumes only on the frame where the clock reaches 1.15.
        /// </summary>
        public const float FrameSeconds = 0.05f;
        public static event Action WorldReset;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(MonoBehaviour mb, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static List<Action> later = new List<Action>();
        static string sceneToLoad;
        static GameObject prefabRoot;
        static int building;
        static bool inFrame, pauseSent;
        internal static int frame;
        internal static double clock;

        public static void Reset() {
            Quit();
            foreach (GameObject go in objects.ToArray())
                if (ReferenceEquals(go.transform.parent, null)) DestroyNow(go);
            objects.Clear(); coroutines.Clear(); invokes.Clear(); toDestroy.Clear(); scenes.Clear(); later.Clear();
            sceneToLoad = null; prefabRoot = null; building = 0; inFrame = false; pauseSent = false;
            frame = 0; clock = 0;
            PlayerPrefs.Drop();
            Application.Drop();
            WorldReset?.Invoke();
        }

        public static void Later(Action callback) { later.Add(callback); }

        public static bool Pending => later.Count > 0;

        public static void Frame() {
            inFrame = true;
            frame++;
            clock += FrameSeconds;
            List<Action> due = later;
            later = new List<Action>();
            foreach (Action a in due) Guard(a);
            List<MonoBehaviour> live = Live();
            if (!pauseSent) {
                pauseSent = true;
                foreach (MonoBehaviour mb in live) Send(mb, "OnApplicationPause", false);
            }
            foreach (MonoBehaviour mb in live)
                if (!mb.started && IsLive(mb)) { mb.started = true; Send(mb, "Start"); }
            foreach (MonoBehaviour mb in live) if (mb.started && IsLive(mb)) Send(mb, "Update");
            StepCoroutines(false);
            foreach (var inv in invokes.ToArray())
                if (inv.due <= clock + 1e-6 && invokes.Remove(inv) && !inv.mb.destroyed) Send(inv.mb, inv.method);
            foreach (MonoBehaviour mb in live) if (mb.started && IsLive(mb)) Send(mb, "LateUpdate");
            StepCoroutines(true);
            if (sceneToLoad != null) { string s = sceneToLoad; sceneToLoad = null; LoadNow(s); }
            foreach (Object o in toDestroy.ToArray()) DestroyNow(o);
            toDestroy.Clear();
            inFrame = false;
        }

        public static void Run(float seconds) {
            for (int n = (int)Math.Ceiling(seconds / FrameSeconds - 1e-4); n > 0; n--) Frame();
        }

        public static void Settle(float maxSeconds = 120f) {
            double start = clock, lastPending = clock;
            while (clock - start < maxSeconds - 1e-4) {
                Frame();
                if (Pending) lastPending = clock;
                else if (clock - lastPending >= 1.5 - 1e-4) break;
            }
        }

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        public static T Create<T>(string name, Transform parent = null) where T : Component {
            GameObject go = new GameObject(name);
            if (!ReferenceEquals(parent, null)) go.transform.SetParent(parent, false);
            return Add<T>(go);
        }

        // The scene helper for a component beside others on an existing object: the same scene data as Create.
        public static T Add<T>(GameObject go) where T : Component {
            building++;
            try {
                T c = go.AddComponent<T>();
                Fill(c);
                return c;
            } finally { EndBuild(); }
        }

        public static T Prefab<T>(string name) where T : Component {
            if (ReferenceEquals(prefabRoot, null) || prefabRoot.destroyed) {
                prefabRoot = new GameObject("[Prefabs]");
                prefabRoot.SetActive(false);
                prefabRoot.keep = true;
            }
            return Create<T>(name, prefabRoot.transform);
        }

        // What the engine's event system does with a tap on the named object: clicks its Button while the
        // object is shown and the Button interactable; answers whether there was a button to tap.
        public static bool Tap(string name) {
            GameObject go = GameObject.Find(name);
            UI.Button button = go == null ? null : go.GetComponent<UI.Button>();
            if (button == null || !button.isActiveAndEnabled || !button.interactable) return false;
            button.onClick.Invoke();
            return true;
        }

        public static void Quit() {
            foreach (MonoBehaviour mb in All()) if (mb.awoken) Send(mb, "OnApplicationQuit");
            PlayerPrefs.Save();
        }

        // ---- scenes ----
        internal static void LoadScene(string name) {
            if (!scenes.ContainsKey(name)) { Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings"); return; }
            if (inFrame) sceneToLoad = name; else LoadNow(name);
        }

        static void LoadNow(string name) {
            foreach (GameObject go in objects.ToArray())
                if (ReferenceEquals(go.transform.parent, null) && !go.keep) DestroyNow(go);
            building++;
            try { Guard(scenes[name]); } finally { EndBuild(); }
        }

        static void EndBuild() {
            if (--building > 0) return;
            foreach (GameObject go in objects.ToArray())
                if (ReferenceEquals(go.transform.parent, null)) Refresh(go);
        }

        // Scene data: null engine-typed serialized fields get a child object, arrays and lists an empty one,
        // strings "" and [Serializable] classes a new instance, as Unity's serializer gives them.
        static void Fill(Component c) {
            foreach (FieldInfo f in Serialized(c.GetType())) {
                if (f.GetValue(c) != null) continue;
                Type t = f.FieldType;
                object v = null;
                if (t.IsArray) v = Array.CreateInstance(t.GetElementType(), 0);
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) v = Activator.CreateInstance(t);
                else if (t == typeof(AnimationCurve)) v = new AnimationCurve();
                else if (t == typeof(string)) v = "";
                else if (t.IsClass && !typeof(Object).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false)
                         && t.GetConstructor(Type.EmptyTypes) != null) v = Activator.CreateInstance(t);
                else if (t.Namespace != null && t.Namespace.StartsWith("UnityEngine") && !t.IsAbstract
                         && (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
                         && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component)) {
                    // Unity leaves an unassigned object reference null, but here a null field of a
                    // concrete UnityEngine GameObject or component type gets a child GameObject
                    // named after the field, made under the component. The field then holds that
                    // object, its Transform, or a fresh component of the field's type, so after
                    // Create or Add such fields are not null.
                    GameObject child = new GameObject(f.Name);
                    child.transform.SetParent(c.transform, false);
                    v = t == typeof(GameObject) ? child : typeof(Transform).IsAssignableFrom(t) ? child.transform : (object)child.AddComponent(t);
                }
                if (v != null) f.SetValue(c, v);
            }
        }

        // Fields Unity would serialize on a game type (public or [SerializeField]); all fields on an engine type.
        internal static IEnumerable<FieldInfo> Serialized(Type type) {
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType) {
                bool engine = t.Namespace != null && t.Namespace.StartsWith("UnityEngine");
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && (engine || f.IsPublic || f.IsDefined(typeof(SerializeField), true))
                        && !typeof(Delegate).IsAssignableFrom(f.FieldType))
                        yield return f;
            }
        }

        // ---- Instantiate ----
        static readonly object Skip = new object();

        internal static Object Clone(Object original, Transform parent) {
            GameObject src = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            building++;
            try {
                GameObject copy = CloneTree(src, parent, map);
                copy.name = src.name + "(Clone)";
                foreach (var kv in map)
                    if (kv.Key is Component sc && !(sc is Transform)) {
                        if (sc is Behaviour b) ((Behaviour)kv.Value).on = b.on;
                        foreach (FieldInfo f in Serialized(sc.GetType())) {
                            object v = CopyValue(f.GetValue(sc), map, 0);
                            if (v != Skip) f.SetValue(kv.Value, v);
                        }
                    }
            } finally { EndBuild(); }
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map) {
            GameObject go = new GameObject(src.name);
            go.active = src.active;
            go.hideFlags = src.hideFlags;
            if (!ReferenceEquals(parent, null)) go.transform.SetParent(parent, false);
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            ((RectTransform)go.transform).sizeDelta = ((RectTransform)src.transform).sizeDelta;
            foreach (Component c in src.components)
                if (!(c is Transform) && !c.destroyed) {
                    Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                    n.go = go;
                    go.components.Add(n);
                    map[c] = n;
                }
            foreach (Transform child in src.transform.children.ToArray()) CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        static object CopyValue(object v, Dictionary<Object, Object> map, int depth) {
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            Type t = v.GetType();
            if (t.IsValueType || v is string) return v;
            if (depth > 7) return Skip;
            if (v is Array a) {
                Array n = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) { object e = CopyValue(a.GetValue(i), map, depth + 1); n.SetValue(e == Skip ? null : e, i); }
                return n;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) {
                IList n = (IList)Activator.CreateInstance(t);
                foreach (object x in (IList)v) { object e = CopyValue(x, map, depth + 1); n.Add(e == Skip ? null : e); }
                return n;
            }
            if (v is Events.UnityEvent unityEvent) {
                // As a prefab's onClick list: a call aimed at a component inside the copied object goes to the copy's.
                var n = (Events.UnityEvent)Activator.CreateInstance(t);
                // Every listener is carried across, including those added with AddListener at
                // runtime, which Unity's Instantiate does not copy because it copies only
                // persistent listeners. A listener whose target is a component inside the copied
                // tree is rebound to that component's clone, and any other listener is reused as
                // it stands.
                foreach (Events.UnityAction call in unityEvent.calls)
                    n.AddListener(call.Target is Object target && map.TryGetValue(target, out Object to)
                        ? (Events.UnityAction)Delegate.CreateDelegate(typeof(Events.UnityAction), to, call.Method) : call);
                return n;
            }
            if (t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly && !(v is Delegate)) {
                object n = RuntimeHelpers.GetUninitializedObject(t);
                foreach (FieldInfo f in Serialized(t)) { object e = CopyValue(f.GetValue(v), map, depth + 1); if (e != Skip) f.SetValue(n, e); }
                return n;
            }
            return Skip;
        }

        // ---- lifecycle ----
        internal static bool IsLive(MonoBehaviour mb) => mb.awoken && !mb.dying && !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;

        static List<MonoBehaviour> All() {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in objects)
                foreach (Component c in go.components)
                    if (c is MonoBehaviour mb && !mb.destroyed) list.Add(mb);
            return list;
        }

        static List<MonoBehaviour> Live() => All().FindAll(IsLive);

        // Brings a component's Awake/OnEnable/OnDisable state in line with its object's state.
        internal static void Refresh(Component c) {
            if (building > 0 || !(c is MonoBehaviour mb) || mb.destroyed) return;
            bool active = !mb.dying && mb.gameObject.activeInHierarchy;
            if (active && !mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
            bool on = mb.awoken && !mb.dying && mb.enabled && mb.gameObject.activeInHierarchy;
            if (on && !mb.enabledCalled) { mb.enabledCalled = true; Send(mb, "OnEnable"); }
            else if (!on && mb.enabledCalled) { mb.enabledCalled = false; Send(mb, "OnDisable"); }
            if (mb.dying || !mb.gameObject.activeInHierarchy) coroutines.RemoveAll(co => ReferenceEquals(co.owner, mb) && (co.done = true));
        }

        internal static void Refresh(GameObject go) {
            if (building > 0) return;
            foreach (Component c in go.components.ToArray()) Refresh(c);
            foreach (Transform t in go.transform.children.ToArray()) Refresh(t.gameObject);
        }

        internal static void Destroy(Object o) {
            if (!ReferenceEquals(o, null) && !toDestroy.Contains(o)) toDestroy.Add(o);
        }

        internal static void DestroyNow(Object o) {
            if (o.destroyed || o.dying) return;
            if (o is GameObject go) {
                MarkDying(go);
                Refresh(go);
                Bury(go);
                go.transform.parent?.children.Remove(go.transform);
            } else if (o is Component c && !(c is Transform)) {
                c.dying = true;
                Refresh(c);
                if (c is MonoBehaviour mb && mb.awoken) Send(mb, "OnDestroy");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                Forget(c);
            } else o.destroyed = true;
        }

        static void MarkDying(GameObject go) {
            go.dying = true;
            foreach (Component c in go.components) c.dying = true;
            foreach (Transform t in go.transform.children) MarkDying(t.gameObject);
        }

        static void Bury(GameObject go) {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) Send(mb, "OnDestroy");
            foreach (Transform t in go.transform.children.ToArray()) Bury(t.gameObject);
            go.destroyed = true;
            foreach (Component c in go.components) { c.destroyed = true; Forget(c); }
            objects.Remove(go);
        }

        static void Forget(Component c) {
            coroutines.RemoveAll(co => ReferenceEquals(co.owner, c) && (co.done = true));
            invokes.RemoveAll(i => ReferenceEquals(i.mb, c));
        }

        // ---- messages ----
        static readonly Dictionary<(Type, string), MethodInfo> plain = new Dictionary<(Type, string), MethodInfo>();

        static MethodInfo Find(Type type, string name, object arg) {
            if (arg == null && plain.TryGetValue((type, name), out MethodInfo cached)) return cached;
            MethodInfo none = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0 && none == null) none = m;
                    if (ps.Length == 1 && arg != null && ps[0].ParameterType.IsInstanceOfType(arg)) return m;
                }
                if (none != null) break;
            }
            if (arg == null) plain[(type, name)] = none;
            return none;
        }

        // Calls the method named so on mb (with arg when it takes one); false when mb has no such method.
        internal static bool Send(MonoBehaviour mb, string name, object arg = null) {
            MethodInfo m = Find(mb.GetType(), name, arg);
            if (m == null) return false;
            try {
                object r = m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { arg } : null);
                if (r is IEnumerator e) mb.StartCoroutine(e);
            } catch (TargetInvocationException ex) { Debug.LogError(ex.InnerException); }
            return true;
        }

        internal static void SendMessage(IEnumerable<GameObject> targets, string name, object arg, SendMessageOptions options) {
            bool found = false;
            foreach (GameObject go in targets)
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour mb && !mb.destroyed && Send(mb, name, arg)) found = true;
            if (!found && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        static void Guard(Action a) {
            try { a(); } catch (Exception ex) { Debug.LogError(ex); }
        }

        // ---- coroutines ----
        internal static void Step(Coroutine co) {
            bool more;
            try { more = co.routine.MoveNext(); } catch (Exception ex) { Debug.LogError(ex); more = false; }
            if (co.done) return;
            if (!more) {
                co.done = true;
                coroutines.Remove(co);
                foreach (Coroutine parent in coroutines.ToArray()) if (parent.wait == co && !parent.done) Step(parent);
                return;
            }
            object y = co.routine.Current;
            co.frame = frame;
            co.wait = y;
            if (y is WaitForSeconds w) co.until = clock + w.seconds - 1e-6;
            else if (y is IEnumerator nested) co.wait = co.owner.StartCoroutine(nested);
        }

        static bool Ready(Coroutine co, bool endOfFrame) {
            if (co.wait is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || co.frame >= frame) return false;
            if (co.wait is WaitForSeconds) return clock >= co.until;
            if (co.wait is Coroutine inner) return inner.done;
            if (co.wait is WWW www) return www.isDone;
            return true;
        }

        static void StepCoroutines(bool endOfFrame) {
            foreach (Coroutine co in coroutines.ToArray())
                if (!co.done && Ready(co, endOfFrame)) Step(co);
        }
    }
}
