// Stand-in for Unity's engine player loop (lifecycle, Invoke timers, coroutines, end-of-frame Destroy)
// plus the yield instructions. EngineLoop is this stand-in's own host API: the start program and the
// tests build a scene with LoadScene and run it with Frame. No renderer here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal double resumeAt;
        internal int yieldFrame;
        internal bool done;
    }

    public static class EngineLoop
    {
        internal sealed class Timer
        {
            public MonoBehaviour owner;
            public string method;
            public double at;
            public float rate;
        }

        const double Eps = 1e-6;
        // Script Execution Order: lower runs first, default 0; creation order breaks ties.
        public static Func<Type, int> ExecutionOrder = t => 0;

        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<Timer> timers = new List<Timer>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<Object> destroyQueue = new List<Object>();
        static List<MonoBehaviour> pending;   // not null while LoadScene builds
        static int frame;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // Destroys the previous scene (but DontDestroyOnLoad objects), runs build, then Awake for every
        // new behaviour and after that OnEnable; Start follows at the next Frame.
        public static void LoadScene(Action build)
        {
            foreach (GameObject g in GameObject.all.ToList())
                if (g.transform.parent == null && !g.keepOnLoad) DestroyNow(g);
            pending = new List<MonoBehaviour>();
            build();
            List<MonoBehaviour> built = pending;
            pending = null;
            Activate(built);
        }

        public static void Frame(float deltaTime = 1f / 60f)
        {
            frame++;
            Time.Advance(deltaTime);
            Input.BeginFrame();
            foreach (MonoBehaviour m in Ordered(behaviours))
                if (m.awoken && !m.started && Live(m))
                {
                    m.started = true;
                    if (Call(m, "Start") is IEnumerator routine) m.StartCoroutine(routine);
                }
            // This loop only ever calls Awake, OnEnable, Start, Update and OnDestroy; unlike
            // Unity, FixedUpdate, LateUpdate and OnDisable are never called.
            foreach (MonoBehaviour m in Ordered(behaviours))
                if (m.started && Live(m)) Call(m, "Update");
            RunTimers();
            RunCoroutines();
            var due = destroyQueue.ToList();
            destroyQueue.Clear();
            foreach (Object d in due) DestroyNow(d);
            Input.EndFrame();
        }

        public static void Reset()
        {
            foreach (GameObject g in GameObject.all.ToList()) DestroyNow(g);
            behaviours.Clear();
            timers.Clear();
            coroutines.Clear();
            destroyQueue.Clear();
            pending = null;
            frame = 0;
            Time.Reset();
            Input.Reset();
            PlayerPrefs.prefs = null;   // read again from the (maybe new) persistentDataPath
            Application.OpenedURLs.Clear();
            Application.QuitCalled = false;
        }

        static List<MonoBehaviour> Ordered(IEnumerable<MonoBehaviour> list) =>
            list.OrderBy(m => ExecutionOrder(m.GetType())).ToList();

        /// <summary>
        /// Unlike Unity, Behaviour has no enabled flag here, so a behaviour counts as live whenever
        /// it is not destroyed and its object is active in the hierarchy.
        /// </summary>
        static bool Live(MonoBehaviour m) => !m.destroyed && m.gameObject.activeInHierarchy;

        // New behaviours, or behaviours whose object just became active: Awake once, then OnEnable.
        internal static void Created(List<MonoBehaviour> list)
        {
            foreach (MonoBehaviour m in list)
                if (!m.registered) { m.registered = true; behaviours.Add(m); }
            if (pending != null) pending.AddRange(list.Where(m => !pending.Contains(m)));
            else Activate(list);
        }

        static void Activate(List<MonoBehaviour> list)
        {
            List<MonoBehaviour> ready = Ordered(list.Where(m => !m.destroyed && m.gameObject.activeInHierarchy));
            foreach (MonoBehaviour m in ready)
                if (!m.awoken) { m.awoken = true; Call(m, "Awake"); }
            foreach (MonoBehaviour m in ready)
                if (Live(m)) Call(m, "OnEnable");
        }

        // An instance method without parameters, private ones and those of base scripts included.
        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            return methods[(type, name)] = found;
        }

        // Runs a script method; an exception is printed and the loop goes on, as in Unity.
        internal static object Call(MonoBehaviour m, string name)
        {
            MethodInfo method = FindMethod(m.GetType(), name);
            try
            {
                return method?.Invoke(m, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        static void RunTimers()
        {
            foreach (Timer t in timers.ToList())
            {
                if (!timers.Contains(t) || t.owner.destroyed || !t.owner.gameObject.activeInHierarchy || Time.now + Eps < t.at) continue;
                if (t.rate > 0) t.at += t.rate;
                else timers.Remove(t);
                if (FindMethod(t.owner.GetType(), t.method) == null)
                    Debug.LogError("Trying to Invoke method: " + t.owner.GetType().Name + "." + t.method + " couldn't be called.");
                else Call(t.owner, t.method);
            }
            timers.RemoveAll(t => t.owner.destroyed);
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        // Runs the coroutine up to its next yield; a yielded IEnumerator runs nested at once.
        static void Step(Coroutine c)
        {
            while (c.stack.Count > 0)
            {
                IEnumerator top = c.stack.Peek();
                try
                {
                    if (!top.MoveNext()) { c.stack.Pop(); continue; }
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    break;
                }
                if (top.Current is IEnumerator nested) { c.stack.Push(nested); continue; }
                c.wait = top.Current;
                c.yieldFrame = frame;
                if (c.wait is WaitForSeconds w) c.resumeAt = Time.now + w.seconds;
                return;
            }
            c.done = true;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.done) continue;
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; continue; }
                bool ready = c.wait switch
                {
                    WaitForSeconds _ => Time.now + Eps >= c.resumeAt,
                    Coroutine other => other.done,
                    AsyncOperation op => op.isDone,
                    _ => frame > c.yieldFrame,
                };
                if (ready) Step(c);
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (Component c in g.components.ToList()) DestroyNow(c);
                g.transform.parent?.children.Remove(g.transform);
                GameObject.all.Remove(g);
            }
            else if (obj is Component c)
            {
                // Unity calls OnDisable before OnDestroy on an enabled script of an active object;
                // this stub calls only OnDestroy.
                if (c is MonoBehaviour m && m.awoken) Call(m, "OnDestroy");
                c.gameObject.components.Remove(c);
                if (c is MonoBehaviour) behaviours.Remove((MonoBehaviour)c);
            }
            obj.destroyed = true;
        }
    }
}
