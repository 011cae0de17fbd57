// The frame loop of the Unity stand-in (no Unity here; Unity has no such class): the player and the tests drive
// frames with Step/Run/RunUntil. One frame: posted actions, Start, FixedUpdate, Update, coroutines and Invoke,
// onUpdate, LateUpdate, WaitForEndOfFrame coroutines, then the objects destroyed this frame.
// Messages are found by reflection (private and inherited too) and cached per type.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Each Step adds this fixed amount, times timeScale, to the game time, unlike Unity, which
        /// measures each frame's real duration. At the default 1/30, a frame adds about 0.0333
        /// seconds.
        /// </summary>
        public static float frameTime = 1f / 30f;
        public static bool quitRequested { get; set; }
        public static event Action onUpdate;

        static readonly List<GameObject> s_GameObjects = new List<GameObject>();
        static readonly List<Component> s_Live = new List<Component>();        // components that have messages
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, double>> s_PendingDestroy = new List<KeyValuePair<Object, double>>();
        static readonly ConcurrentQueue<Action> s_Posted = new ConcurrentQueue<Action>();
        static bool s_QuitSent;

        class InvokeEntry { public MonoBehaviour owner; public string name; public double due; public float rate; public bool cancelled; }

        // ---- driving ----
        public static void Post(Action action) { if (action != null) s_Posted.Enqueue(action); }

        public static void Step()
        {
            Time.s_FrameCount++;
            Time.s_Time += frameTime * Time.s_TimeScale;
            Time.s_UnscaledTime += frameTime;

            Action posted;
            while (s_Posted.TryDequeue(out posted)) Guard(posted);

            foreach (Component c in s_Live.ToArray())
            {
                if (c.m_Destroyed || c.m_Started || !c.m_Awoken || !IsEnabled(c)) continue;
                c.m_Started = true;
                object r = Send(c, Messages(c.GetType()).Start, null);
                IEnumerator e = r as IEnumerator;
                if (e != null && c is MonoBehaviour && c.gameObject.activeInHierarchy) StartCoroutine((MonoBehaviour)c, e, null);
            }
            // FixedUpdate runs exactly once per Step here, unlike Unity, which runs it zero or
            // more times per frame on a fixed timestep.
            CallAll(m => m.FixedUpdate);
            CallAll(m => m.Update);
            RunCoroutines(false);
            RunInvokes();
            Action update = onUpdate;
            if (update != null) Guard(update);
            CallAll(m => m.LateUpdate);
            RunCoroutines(true);
            DestroyPending();
            s_Live.RemoveAll(c => c.m_Destroyed);
            s_GameObjects.RemoveAll(g => g.m_Destroyed);
            s_Coroutines.RemoveAll(c => c.m_Done);
            s_Invokes.RemoveAll(i => i.cancelled);
            Input.EndFrame();
            if (quitRequested && !s_QuitSent) Quit();
        }

        public static void Run(int frames) { for (int i = 0; i < frames; i++) Step(); }

        public static bool RunUntil(Func<bool> cond, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (cond()) return true;
                Step();
            }
            return cond();
        }

        // Sends OnApplicationQuit (once) and sets quitRequested; the player stops its loop on quitRequested.
        public static void Quit()
        {
            quitRequested = true;
            if (s_QuitSent) return;
            s_QuitSent = true;
            SendToAll("OnApplicationQuit", null);
        }
        public static void Pause(bool paused) { SendToAll("OnApplicationPause", new object[] { paused }); }
        public static void Focus(bool focused) { SendToAll("OnApplicationFocus", new object[] { focused }); }

        // For tests: destroys every object at once, clears Resources' registrations, time, queues and the quit flag.
        public static void Reset()
        {
            foreach (GameObject go in RootGameObjects()) DestroyGameObject(go);
            foreach (GameObject go in s_GameObjects.ToArray()) DestroyGameObject(go);
            s_GameObjects.Clear();
            s_Live.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_PendingDestroy.Clear();
            Action a;
            while (s_Posted.TryDequeue(out a)) { }
            Resources.s_Registered.Clear();
            Time.s_Time = 0; Time.s_UnscaledTime = 0; Time.s_FrameCount = 0; Time.s_TimeScale = 1f;
            Time.s_Clock.Restart();
            frameTime = 1f / 30f;
            quitRequested = false;
            Input.Reset();
            Screen.Reset();
            s_QuitSent = false;
        }

        // ---- registry ----
        internal static void Register(GameObject go) { s_GameObjects.Add(go); }
        internal static void RegisterComponent(Component c) { if (Messages(c.GetType()).any) s_Live.Add(c); }
        internal static IEnumerable<GameObject> LiveGameObjects()
        {
            foreach (GameObject go in s_GameObjects.ToArray()) if (!go.m_Destroyed) yield return go;
        }
        internal static List<GameObject> RootGameObjects()
        {
            List<GameObject> l = new List<GameObject>();
            foreach (GameObject go in s_GameObjects)
                if (!go.m_Destroyed && go.m_Transform != null && go.m_Transform.m_Parent == null) l.Add(go);
            return l;
        }
        internal static List<Object> FindObjects(Type type)
        {
            List<Object> l = new List<Object>();
            foreach (GameObject go in LiveGameObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) l.Add(go);
                else if (typeof(Component).IsAssignableFrom(type) || type.IsInterface) go.CollectComponents(type, l);
            }
            return l;
        }

        // ---- messages ----
        internal sealed class MessageSet
        {
            public MethodInfo Awake, OnEnable, Start, Update, LateUpdate, FixedUpdate, OnDisable, OnDestroy;
            public bool any;
        }
        static readonly Dictionary<Type, MessageSet> s_Messages = new Dictionary<Type, MessageSet>();
        static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();

        internal static MessageSet Messages(Type t)
        {
            MessageSet m;
            if (s_Messages.TryGetValue(t, out m)) return m;
            m = new MessageSet
            {
                Awake = FindMethod(t, "Awake", false), OnEnable = FindMethod(t, "OnEnable", false),
                Start = FindMethod(t, "Start", false), Update = FindMethod(t, "Update", false),
                LateUpdate = FindMethod(t, "LateUpdate", false), FixedUpdate = FindMethod(t, "FixedUpdate", false),
                OnDisable = FindMethod(t, "OnDisable", false), OnDestroy = FindMethod(t, "OnDestroy", false),
            };
            m.any = m.Awake != null || m.OnEnable != null || m.Start != null || m.Update != null || m.LateUpdate != null
                || m.FixedUpdate != null || m.OnDisable != null || m.OnDestroy != null
                || FindMethod(t, "OnApplicationQuit", false) != null || FindMethod(t, "OnApplicationPause", true) != null
                || FindMethod(t, "OnApplicationFocus", true) != null;
            s_Messages[t] = m;
            return m;
        }

        // The most derived instance method of that name with no parameter (or one, if oneParameter), any access.
        internal static MethodInfo FindMethod(Type t, string name, bool oneParameter)
        {
            string key = t.AssemblyQualifiedName + "|" + name + "|" + oneParameter;
            MethodInfo found;
            lock (s_Methods)
            {
                if (s_Methods.TryGetValue(key, out found)) return found;
                for (Type k = t; k != null && k != typeof(Component) && k != typeof(Object) && k != typeof(object) && found == null; k = k.BaseType)
                {
                    foreach (MethodInfo mi in k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (mi.Name == name && !mi.ContainsGenericParameters && mi.GetParameters().Length == (oneParameter ? 1 : 0)) { found = mi; break; }
                }
                s_Methods[key] = found;
            }
            return found;
        }

        internal static object Send(Component c, MethodInfo m, object[] args)
        {
            if (m == null) return null;
            try { return m.Invoke(c, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
            return null;
        }
        static void Guard(Action a)
        {
            try { a(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        static bool IsEnabled(Component c)
        {
            Behaviour b = c as Behaviour;
            return (b == null || b.enabled) && c.m_GameObject.activeInHierarchy;
        }

        static void CallAll(Func<MessageSet, MethodInfo> pick)
        {
            foreach (Component c in s_Live.ToArray())
            {
                if (c.m_Destroyed || !c.m_Started || !IsEnabled(c)) continue;
                MethodInfo m = pick(Messages(c.GetType()));
                if (m != null) Send(c, m, null);
            }
        }

        // Application messages go to the components that woke (on active objects), as in Unity.
        static void SendToAll(string message, object[] args)
        {
            foreach (Component c in s_Live.ToArray())
            {
                if (c.m_Destroyed || !c.m_Awoken) continue;
                Send(c, FindMethod(c.GetType(), message, args != null), args);
            }
        }
        internal static void SendToGameObject(GameObject go, string message)
        {
            foreach (Component c in go.m_Components.ToArray())
                if (!c.m_Destroyed && c.m_Awoken) Send(c, FindMethod(c.GetType(), message, false), null);
        }
        internal static void SendToTree(Transform t, string message)
        {
            SendToGameObject(t.gameObject, message);
            foreach (Transform child in t.m_Children.ToArray()) SendToTree(child, message);
        }
        // SendMessage: every component of the object with a method of that name (no parameter, or one for the value).
        internal static bool SendMessageTo(GameObject go, string methodName, object value)
        {
            bool any = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c.m_Destroyed || !(c is MonoBehaviour)) continue;
                MethodInfo m = FindMethod(c.GetType(), methodName, true);
                if (m != null && (value == null ? !m.GetParameters()[0].ParameterType.IsValueType : m.GetParameters()[0].ParameterType.IsInstanceOfType(value)))
                { any = true; Send(c, m, new object[] { value }); continue; }
                m = FindMethod(c.GetType(), methodName, false);
                if (m != null) { any = true; Send(c, m, null); }
            }
            return any;
        }

        // ---- life cycle ----
        // Brings a component's Awake / OnEnable / OnDisable up to date with its object's state.
        internal static void Sync(Component c)
        {
            if (c.m_Destroyed || c.m_GameObject == null) return;
            GameObject go = c.m_GameObject;
            if (!c.m_Awoken && go.activeInHierarchy)
            {
                c.m_Awoken = true;
                Send(c, Messages(c.GetType()).Awake, null);
                if (c.m_Destroyed) return;
            }
            bool active = go.activeInHierarchy;
            bool enable = c.m_Awoken && IsEnabled(c);
            if (enable && !c.m_EnabledCalled)
            {
                c.m_EnabledCalled = true;
                Send(c, Messages(c.GetType()).OnEnable, null);
            }
            else if (!enable && c.m_EnabledCalled)
            {
                c.m_EnabledCalled = false;
                Send(c, Messages(c.GetType()).OnDisable, null);
            }
            if (!active && c is MonoBehaviour) StopCoroutines((MonoBehaviour)c, co => true);
        }
        internal static void SyncTree(Transform t)
        {
            if (t == null) return;
            foreach (Component c in t.gameObject.m_Components.ToArray()) Sync(c);
            foreach (Transform child in t.m_Children.ToArray()) SyncTree(child);
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            s_PendingDestroy.Add(new KeyValuePair<Object, double>(obj, Time.s_Time + (t > 0f ? t : 0f)));
        }
        static void DestroyPending()
        {
            if (s_PendingDestroy.Count == 0) return;
            List<KeyValuePair<Object, double>> due = s_PendingDestroy.FindAll(p => p.Value <= Time.s_Time);
            s_PendingDestroy.RemoveAll(p => p.Value <= Time.s_Time);
            foreach (KeyValuePair<Object, double> p in due)
                if (!p.Key.m_Destroyed) p.Key.DestroyNow();
        }

        static void Collect(Transform t, List<GameObject> list)
        {
            list.Add(t.gameObject);
            foreach (Transform child in t.m_Children) Collect(child, list);
        }

        // OnDisable on the whole tree, then OnDestroy, then everything is dead and the root leaves its parent.
        internal static void DestroyGameObject(GameObject go)
        {
            if (go.m_Destroyed || go.m_Destroying) return;
            List<GameObject> tree = new List<GameObject>();
            if (go.m_Transform != null) Collect(go.m_Transform, tree); else tree.Add(go);
            foreach (GameObject g in tree) g.m_Destroying = true;
            foreach (GameObject g in tree)
                foreach (Component c in g.m_Components.ToArray())
                    if (c.m_EnabledCalled) { c.m_EnabledCalled = false; Send(c, Messages(c.GetType()).OnDisable, null); }
            foreach (GameObject g in tree)
                foreach (Component c in g.m_Components.ToArray())
                    if (c.m_Awoken && !c.m_Destroyed) Send(c, Messages(c.GetType()).OnDestroy, null);
            foreach (GameObject g in tree)
            {
                foreach (Component c in g.m_Components) { c.m_Destroyed = true; ForgetOwner(c); }
                g.m_Destroyed = true;
            }
            // By reference: a destroyed object is == null, and Equals to every other destroyed one.
            Transform t = go.m_Transform;
            if ((object)t != null && (object)t.m_Parent != null)
            {
                Transform parent = t.m_Parent;
                parent.m_Children.RemoveAt(parent.m_Children.FindIndex(c => ReferenceEquals(c, t)));
                t.m_Parent = null;
                if (!parent.gameObject.m_Destroying) SendToGameObject(parent.gameObject, "OnTransformChildrenChanged");
            }
        }

        internal static void DestroyComponent(Component c)
        {
            if (c.m_Destroyed) return;
            if (c is Transform && !c.m_GameObject.m_Destroying)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            if (c.m_EnabledCalled) { c.m_EnabledCalled = false; Send(c, Messages(c.GetType()).OnDisable, null); }
            if (c.m_Awoken) Send(c, Messages(c.GetType()).OnDestroy, null);
            c.m_Destroyed = true;
            c.m_GameObject.m_Components.Remove(c);
            ForgetOwner(c);
        }
        static void ForgetOwner(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null) return;
            StopCoroutines(mb, co => true);
            CancelInvoke(mb, null);
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            Coroutine co = new Coroutine(owner, routine, methodName);
            co.m_LastFrame = Time.s_FrameCount;
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }
        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine co in s_Coroutines)
                if (co.m_Owner == (object)owner && !co.m_Done && which(co)) { co.m_Done = true; co.m_Stack.Clear(); }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                if (endOfFrame)
                {
                    if (!co.m_WaitEndOfFrame) continue;
                    co.m_WaitEndOfFrame = false;
                }
                else
                {
                    if (co.m_WaitEndOfFrame || co.m_LastFrame == Time.s_FrameCount) continue;
                    if (co.m_ResumeTime >= 0) { if (Time.s_Time < co.m_ResumeTime) continue; co.m_ResumeTime = -1; }
                    Coroutine other = co.m_WaitFor as Coroutine;
                    if (other != null && !other.m_Done) continue;
                    AsyncOperation op = co.m_WaitFor as AsyncOperation;
                    if (op != null && !op.isDone) continue;
                    co.m_WaitFor = null;
                }
                co.m_LastFrame = Time.s_FrameCount;
                Advance(co);
            }
        }

        // Runs the coroutine until its next yield; nested enumerators run on a stack.
        static void Advance(Coroutine co)
        {
            while (!co.m_Done)
            {
                if (co.m_Owner.m_Destroyed) { co.m_Done = true; break; }
                IEnumerator top = co.m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); co.m_Done = true; break; }
                if (co.m_Done) break;   // stopped from inside
                if (!moved)
                {
                    co.m_Stack.Pop();
                    if (co.m_Stack.Count == 0) co.m_Done = true;
                    continue;
                }
                object y = top.Current;
                if (y == null) return;
                WaitForSeconds w = y as WaitForSeconds;
                if (w != null) { co.m_ResumeTime = Time.s_Time + w.m_Seconds; return; }
                if (y is WaitForEndOfFrame) { co.m_WaitEndOfFrame = true; return; }
                Coroutine other = y as Coroutine;
                if (other != null) { if (other.m_Done) continue; co.m_WaitFor = other; return; }
                AsyncOperation op = y as AsyncOperation;
                if (op != null) { if (op.isDone) continue; co.m_WaitFor = op; return; }
                IEnumerator nested = y as IEnumerator;
                if (nested != null) { co.m_Stack.Push(nested); continue; }
                // WaitForFixedUpdate and any other unrecognised yield value end up here and resume
                // in the next frame's coroutine pass, unlike Unity, which resumes
                // WaitForFixedUpdate after the physics step.
                return;   // anything else waits one frame
            }
            co.m_Stack.Clear();
        }

        // ---- Invoke ----
        internal static void AddInvoke(MonoBehaviour owner, string name, float time, float rate)
        {
            s_Invokes.Add(new InvokeEntry { owner = owner, name = name, due = Time.s_Time + (time > 0f ? time : 0f), rate = rate });
        }
        internal static void CancelInvoke(MonoBehaviour owner, string name)
        {
            foreach (InvokeEntry i in s_Invokes)
                if (i.owner == (object)owner && (name == null || i.name == name)) i.cancelled = true;
        }
        internal static bool IsInvoking(MonoBehaviour owner, string name)
        {
            foreach (InvokeEntry i in s_Invokes)
                if (!i.cancelled && i.owner == (object)owner && (name == null || i.name == name)) return true;
            return false;
        }
        static void RunInvokes()
        {
            foreach (InvokeEntry i in s_Invokes.ToArray())
            {
                if (i.cancelled || Time.s_Time < i.due) continue;
                if (i.owner.m_Destroyed) { i.cancelled = true; continue; }
                if (i.rate > 0f) i.due += i.rate; else i.cancelled = true;
                MethodInfo m = FindMethod(i.owner.GetType(), i.name, false);
                if (m == null) Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.name + " couldn't be called.");
                else Send(i.owner, m, null);
            }
        }
    }
}
