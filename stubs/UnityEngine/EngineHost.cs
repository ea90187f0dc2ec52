// Stand-in for UnityEngine (not Unity's code): the frame loop, lifecycle messages and scene loading for headless runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static float FrameStep = 0.02f;
        public static bool BackKey;
        public static bool HasQuit;
        public static List<string> OpenedURLs = new List<string>();
        // exceptions caught in the game's code, as Unity's console shows them (the tests check it stays empty)
        public static List<Exception> Errors = new List<Exception>();
        public static int FrameCount { get { return Engine.frame; } }

        internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        public static void RegisterScene(string name, Action build) { builders[name] = build; }

        public static void LoadScene(string name)
        {
            if (!builders.TryGetValue(name, out Action build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been registered with EngineHost.RegisterScene.");
                return;
            }
            Engine.DestroyScene();
            Application.loadedLevelName = name;
            Engine.suspended++;
            try { build(); }
            finally { Engine.suspended--; }
            foreach (var go in Engine.scene.ToArray())
                if (go.transform.parent is null) Engine.Refresh(go, true);
        }

        public static void Frame() { Engine.RunFrame(); }

        public static void Wait(float seconds)
        {
            int n = Math.Max(1, (int)Math.Round(seconds / FrameStep));
            for (int i = 0; i < n; i++) Engine.RunFrame();
        }

        public static void Quit()
        {
            foreach (var b in Engine.behaviours.ToArray())
                if (!b.destroyed && b.owner.lcActive) Engine.Send(b, Engine.Msg.OnApplicationQuit);
            PlayerPrefs.Save();
            HasQuit = true;
        }

        public static void Reset()
        {
            Engine.pendingLoad = null;
            Engine.DestroyScene();
            Engine.coroutines.Clear();
            Engine.invokes.Clear();
            Engine.pendingStarts.Clear();
            Engine.delayedDestroys.Clear();
            Resources.prefabs.Clear();
            builders.Clear();
            HasQuit = false;
            BackKey = false;
            Time.timeScale = 1f;
            OpenedURLs.Clear();
            Application.loadedLevelName = "";
        }

        public static List<GameObject> SceneObjects() { return Engine.scene.Where(g => !g.destroyed).ToList(); }

        public static T Find<T>() where T : Component
        {
            foreach (var go in Engine.scene)
                if (!go.destroyed && go.activeInHierarchy)
                    foreach (var c in go.components) if (c is T t) return t;
            return null;
        }

        public static List<Component> FindAll(Type t)
        {
            var list = new List<Component>();
            foreach (var go in Engine.scene)
                if (!go.destroyed && go.activeInHierarchy)
                    foreach (var c in go.components) if (t.IsInstanceOfType(c)) list.Add(c);
            return list;
        }
    }

    internal sealed class InvokeEntry
    {
        public MonoBehaviour owner;
        public string method;
        public MethodInfo info;
        public double due;
        public int frame;
    }

    internal static class Engine
    {
        /// <summary>
        /// Only these messages reach scripts; LateUpdate, FixedUpdate, OnGUI and Unity's other
        /// callbacks are never sent here.
        /// </summary>
        internal enum Msg { Awake, OnEnable, Start, Update, OnDisable, OnDestroy, OnApplicationQuit }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<MonoBehaviour> pendingStarts = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        internal static readonly List<KeyValuePair<Object, double>> delayedDestroys = new List<KeyValuePair<Object, double>>();
        internal static int suspended, frame;
        internal static bool inFrame, inEndOfFrame;
        internal static string pendingLoad;
        internal static double time, unscaledTime;

        const BindingFlags AnyInstance = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly Dictionary<Type, MethodInfo[]> messageCache = new Dictionary<Type, MethodInfo[]>();
        static readonly Dictionary<(Type, string), MethodInfo> methodCache = new Dictionary<(Type, string), MethodInfo>();

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methodCache.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
                m = t.GetMethod(name, AnyInstance, null, Type.EmptyTypes, null);
            methodCache[(type, name)] = m;
            return m;
        }

        internal static void Send(MonoBehaviour b, Msg msg)
        {
            Type type = b.GetType();
            if (!messageCache.TryGetValue(type, out MethodInfo[] methods))
            {
                var names = (Msg[])Enum.GetValues(typeof(Msg));
                methods = new MethodInfo[names.Length];
                for (int i = 0; i < names.Length; i++) methods[i] = FindMethod(type, names[i].ToString());
                messageCache[type] = methods;
            }
            MethodInfo m = methods[(int)msg];
            if (m == null) return;
            object result = Call(b, m);
            // Any message that returns IEnumerator is run as a coroutine, whereas Unity allows
            // this for Start but refuses it for Awake and Update.
            if (result is IEnumerator routine) StartCoroutine(b, routine, null);
        }

        internal static object Call(MonoBehaviour b, MethodInfo m)
        {
            try { return m.Invoke(b, null); }
            catch (TargetInvocationException e) { LogException(e.InnerException ?? e); return null; }
        }

        internal static void LogException(Exception e) { EngineHost.Errors.Add(e); Console.WriteLine(e.ToString()); }

        static bool Live(GameObject go) { return suspended == 0 && !go.template && !go.destroyed && !go.destroying; }

        // Brings the lifecycle state of go (and its subtree when recurse) in line with activeInHierarchy.
        internal static void Refresh(GameObject go, bool recurse)
        {
            if (!Live(go)) return;
            if (go.activeInHierarchy)
            {
                go.lcActive = true;
                foreach (var c in go.components.ToArray())
                {
                    if (!go.lcActive || !Live(go)) break;
                    if (!c.destroyed) Activate(c);
                }
            }
            else if (go.lcActive)
            {
                go.lcActive = false;
                foreach (var c in go.components.ToArray()) Deactivate(c);
                foreach (var c in go.components.ToArray()) if (c is MonoBehaviour mb) StopCoroutines(mb);
            }
            if (recurse)
                foreach (var child in go.transform.children.ToArray())
                    if (child.parentTransform == go.transform) Refresh(child.owner, true);
        }

        static void Activate(Component c)
        {
            var mb = c as MonoBehaviour;
            if (!(mb is null) && !mb.awoken)
            {
                mb.awoken = true;
                Send(mb, Msg.Awake);
                if (mb.destroyed || !c.owner.lcActive) return;
            }
            if (c is Behaviour b && b.enabledField && !b.enabledState)
            {
                b.enabledState = true;
                if (!(mb is null))
                {
                    Send(mb, Msg.OnEnable);
                    if (!mb.started && !mb.startQueued) { mb.startQueued = true; pendingStarts.Add(mb); }
                }
            }
        }

        static void Deactivate(Component c)
        {
            if (c is Behaviour b && b.enabledState)
            {
                b.enabledState = false;
                if (b is MonoBehaviour mb) Send(mb, Msg.OnDisable);
            }
        }

        internal static void RefreshBehaviour(Behaviour b)
        {
            GameObject go = b.owner;
            if (go is null || !Live(go) || !go.lcActive || b.destroyed) return;
            if (b.enabledField) Activate(b);
            else Deactivate(b);
        }

        internal static void MakeTemplate(GameObject root)
        {
            var all = new List<GameObject>();
            CollectTree(root, all);
            Transform parent = root.transform.parentTransform;
            if (!(parent is null)) { parent.children.Remove(root.transform); root.transform.parentTransform = null; }
            foreach (var g in all)
            {
                g.template = true;
                g.lcActive = false;
                foreach (var c in g.components)
                {
                    if (c is Behaviour b) b.enabledState = false;
                    if (c is MonoBehaviour mb) { StopCoroutines(mb); CancelInvokes(mb, null); }
                }
            }
            scene.RemoveAll(g => g.template);
            behaviours.RemoveAll(b => b.owner.template);
        }

        internal static void CollectTree(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (var child in go.transform.children) CollectTree(child.owner, list);
        }

        /// <summary>
        /// Removal happens during this call: OnDisable and OnDestroy run and the object leaves the
        /// scene at once, while Unity's Object.Destroy waits until after the current Update loop.
        /// </summary>
        internal static void Destroy(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            if (obj is GameObject go) DestroyGameObject(go);
            else if (obj is Transform) Debug.LogError("Can't destroy Transform component of '" + obj.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
            else if (obj is Component c) DestroyComponent(c);
            else obj.destroyed = true;
        }

        internal static void DestroyLater(Object obj, float t)
        {
            if (obj is null) return;
            delayedDestroys.Add(new KeyValuePair<Object, double>(obj, time + t * Time.timeScale));
        }

        static void DestroyGameObject(GameObject root)
        {
            if (root.destroying) return;
            var all = new List<GameObject>();
            CollectTree(root, all);
            foreach (var g in all)
                if (g.lcActive && !g.template && !g.destroying)
                {
                    g.lcActive = false;
                    foreach (var c in g.components.ToArray()) Deactivate(c);
                }
            foreach (var g in all) g.destroying = true;
            foreach (var g in all)
                foreach (var c in g.components)
                    if (c is MonoBehaviour mb) { StopCoroutines(mb); CancelInvokes(mb, null); }
            foreach (var g in all)
                foreach (var c in g.components.ToArray())
                    if (c is MonoBehaviour mb && mb.awoken) Send(mb, Msg.OnDestroy);
            Transform parent = root.transform.parentTransform;
            if (!(parent is null)) { parent.children.Remove(root.transform); root.transform.parentTransform = null; }
            foreach (var g in all)
            {
                g.destroyed = true;
                foreach (var c in g.components) c.destroyed = true;
            }
            scene.RemoveAll(g => g.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
        }

        static void DestroyComponent(Component c)
        {
            GameObject go = c.owner;
            if (go.lcActive && Live(go)) Deactivate(c);
            var mb = c as MonoBehaviour;
            if (!(mb is null))
            {
                StopCoroutines(mb);
                CancelInvokes(mb, null);
                if (mb.awoken && !go.template) Send(mb, Msg.OnDestroy);
                behaviours.Remove(mb);
            }
            go.components.Remove(c);
            c.destroyed = true;
        }

        internal static void DestroyScene()
        {
            for (int pass = 0; pass < 3 && scene.Count > 0; pass++)
                foreach (var go in scene.ToArray())
                    if (!go.destroyed && go.transform.parentTransform is null) DestroyGameObject(go);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
        {
            if (routine == null) return null;
            GameObject go = owner.owner;
            if (go.template || go.destroyed || !go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + go.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, routine = routine, method = method };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { LogException(e); more = false; }
            if (c.done) return;
            if (!more) { StopCoroutine(c); return; }
            object y = c.routine.Current;
            c.yieldFrame = frame;
            // Any other yielded value, such as WaitUntil or WaitForSecondsRealtime, resumes on the
            // next frame, where Unity would wait for its condition or for real time to pass.
            c.kind = 0;
            if (y is WaitForSeconds w) { c.kind = 1; c.resumeAt = time + w.seconds; }
            else if (y is WaitForEndOfFrame) { c.kind = 2; c.endFrame = inFrame && !inEndOfFrame ? frame : frame + 1; }
            else if (y is Coroutine other) { c.kind = 3; c.waitFor = other; }
        }

        internal static void StopCoroutine(Coroutine c)
        {
            if (c == null || c.done) return;
            c.done = true;
            coroutines.Remove(c);
        }

        internal static void StopCoroutines(MonoBehaviour mb)
        {
            foreach (var c in coroutines.ToArray()) if (c.owner == mb) StopCoroutine(c);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay)
        {
            MethodInfo m = FindMethod(owner.GetType(), method);
            if (m == null)
            {
                Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + method + " couldn't be called.");
                return;
            }
            invokes.Add(new InvokeEntry { owner = owner, method = method, info = m, due = time + delay, frame = frame });
        }

        internal static void CancelInvokes(MonoBehaviour owner, string method)
        {
            invokes.RemoveAll(e => e.owner == owner && (method == null || e.method == method));
        }

        internal static void RunFrame()
        {
            inFrame = true;
            frame++;
            // Time moves by the fixed FrameStep times timeScale each frame, not by real elapsed
            // time as in Unity; with the default 0.02 and timeScale 0.5, each frame adds 0.01.
            time += EngineHost.FrameStep * Time.timeScale;
            unscaledTime += EngineHost.FrameStep;

            var starts = pendingStarts.ToArray();
            pendingStarts.Clear();
            foreach (var b in starts)
            {
                b.startQueued = false;
                if (b.destroyed || b.started || !b.enabledState) continue;
                b.started = true;
                Send(b, Msg.Start);
            }

            foreach (var b in behaviours.ToArray())
                if (!b.destroyed && b.enabledState && b.started) Send(b, Msg.Update);

            foreach (var c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (c.owner.destroyed) { StopCoroutine(c); continue; }
                bool due;
                switch (c.kind)
                {
                    case 0: due = c.yieldFrame < frame; break;
                    case 1: due = c.yieldFrame < frame && time >= c.resumeAt - 1e-4; break;
                    case 3: due = c.waitFor.done; break;
                    default: due = false; break;
                }
                if (due) Step(c);
            }

            foreach (var e in invokes.OrderBy(e => e.due).ToArray())
            {
                if (!invokes.Contains(e)) continue;
                if (e.owner.destroyed) { invokes.Remove(e); continue; }
                if (e.frame < frame && time >= e.due - 1e-4)
                {
                    invokes.Remove(e);
                    Call(e.owner, e.info);
                }
            }

            foreach (var d in delayedDestroys.ToArray())
                if (time >= d.Value - 1e-4) { delayedDestroys.Remove(d); Destroy(d.Key); }

            inEndOfFrame = true;
            foreach (var c in coroutines.ToArray())
                if (!c.done && c.kind == 2 && c.endFrame <= frame && !c.owner.destroyed) Step(c);
            inEndOfFrame = false;
            inFrame = false;

            if (pendingLoad != null)
            {
                string name = pendingLoad;
                pendingLoad = null;
                EngineHost.LoadScene(name);
            }
        }
    }
}
