// Stand-in for the engine's player loop, scene loading and 2D trigger physics. The host program
// registers scene builders, loads the first scene and runs frames here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal double resumeAt;
        internal long resumeFrame;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Engine
    {
        class Invoke
        {
            public MonoBehaviour owner;
            public string name;
            public double next;
            public float rate;
            public bool cancelled;
        }

        /// <summary>
        /// Every frame advances the clock by exactly 0.02 s times Time.timeScale, whereas Unity's
        /// Time.deltaTime varies from frame to frame.
        /// </summary>
        public const float FrameTime = 0.02f;
        const double Epsilon = 1e-6;
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static List<Invoke> invokes = new List<Invoke>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static string pendingScene;
        static bool building;
        static long frame;

        internal static string activeScene;
        static double time;

        public static IEnumerable<GameObject> Objects { get { return objects.ToList(); } }

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        /// <summary>Destroys every object and clears the clock, saved data and timers.</summary>
        public static void Reset()
        {
            foreach (GameObject o in objects.ToList())
                Destroy(o);
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            touching.Clear();
            pendingScene = null;
            time = 0;
            Time.timeScale = 1f;
            PlayerPrefs.DeleteAll();
        }

        /// <summary>Loads a scene at once, as the host does with its first scene; the new objects'
        /// Awake, OnEnable and Start run before it returns.</summary>
        public static void Load(string name)
        {
            foreach (GameObject o in objects.Where(o => o.Alive && o.transform.parent == null && !o.persistent).ToList())
                Destroy(o);
            activeScene = name;
            building = true;
            try { scenes[name](); }
            finally { building = false; }
            foreach (GameObject o in Objects.Where(o => o.activeInHierarchy))
                foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToList())
                    if (!script.awoken)
                        Wake(script);
            Starts();
        }

        internal static void RequestLoad(string name)
        {
            if (!scenes.ContainsKey(name))
                throw new ArgumentException("Scene '" + name + "' is not registered");
            pendingScene = name;
        }

        /// <summary>Runs frames until that much game time (unscaled) has passed.</summary>
        public static void Run(double seconds)
        {
            for (long n = (long)Math.Round(seconds / FrameTime); n > 0; n--)
                Frame();
        }

        public static void Frame()
        {
            frame++;
            foreach (MonoBehaviour script in Starts().Where(s => s.started))
                if (Running(script))
                    Call(script, "Update");
            time += FrameTime * Time.timeScale;
            RunInvokes();
            RunCoroutines();
            Triggers();
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                Load(name);
            }
        }

        /// <summary>Calls Start on the running scripts that have not started; returns them all.</summary>
        static List<MonoBehaviour> Starts()
        {
            List<MonoBehaviour> scripts = Scripts();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
                if (Running(script))
                {
                    script.started = true;
                    Call(script, "Start");
                }
            return scripts;
        }

        static List<MonoBehaviour> Scripts()
        {
            return Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components)
                .OfType<MonoBehaviour>().Where(s => s.enabled && s.awoken).ToList();
        }

        static bool Running(MonoBehaviour script)
        {
            return script.Alive && script.enabled && script.gameObject.activeInHierarchy;
        }

        internal static void Register(GameObject go) { objects.Add(go); }

        /// <summary>
        /// Destruction here is immediate and sends no OnDisable or OnDestroy, whereas Unity's
        /// Object.Destroy waits until the end of the current frame and sends both.
        /// </summary>
        internal static void Destroy(Object obj)
        {
            if (obj is Component component)
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
                return;
            }
            GameObject go = (GameObject)obj;
            foreach (Transform child in go.transform.Children.ToList())
                Destroy(child.gameObject);
            go.destroyed = true;
            go.transform.SetParent(null);
            objects.Remove(go);
        }

        internal static void Activated(GameObject go)
        {
            if (building || !go.Alive)
                return;
            foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList())
                Wake(script);
            foreach (Transform child in go.transform.Children.ToList())
                if (child.gameObject.activeSelf)
                    Activated(child.gameObject);
        }

        internal static void Wake(MonoBehaviour script)
        {
            if (building)
                return;
            if (!script.awoken)
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            if (script.Alive && script.enabled)
                Call(script, "OnEnable");
        }

        internal static MethodInfo Method(Type type, string name, int parameters = 0)
        {
            for (; type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(Members | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
                if (method != null)
                    return method;
            }
            return null;
        }

        // Calls a script message by name; an exception is printed and the loop goes on.
        static void Call(MonoBehaviour script, string name, params object[] args)
        {
            MethodInfo method = Method(script.GetType(), name, args.Length);
            if (method == null || !script.Alive)
                return;
            try { method.Invoke(script, args); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
        }

        static void Report(Exception e) { Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            Step(c);
            if (!c.done)
                coroutines.Add(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext())
                {
                    c.done = true;
                    return;
                }
            }
            catch (Exception e)
            {
                c.done = true;
                Report(e);
                return;
            }
            // Anything yielded other than WaitForSeconds, including another Coroutine or
            // IEnumerator, resumes the routine on the next frame, whereas Unity waits for a
            // yielded Coroutine or IEnumerator to finish first.
            WaitForSeconds wait = c.routine.Current as WaitForSeconds;
            c.resumeAt = wait == null ? double.MinValue : time + wait.seconds;
            c.resumeFrame = frame + 1;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.done || !c.owner.Alive || !c.owner.gameObject.activeInHierarchy)
                    c.done = true;
                else if (frame >= c.resumeFrame && time + Epsilon >= c.resumeAt)
                    Step(c);
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static void InvokeRepeating(MonoBehaviour owner, string name, float delay, float rate)
        {
            invokes.Add(new Invoke { owner = owner, name = name, next = time + delay, rate = rate });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string name)
        {
            foreach (Invoke invoke in invokes.Where(i => i.owner == owner && i.name == name))
                invoke.cancelled = true;
        }

        static void RunInvokes()
        {
            foreach (Invoke invoke in invokes.ToList())
                while (!invoke.cancelled && invoke.owner.Alive && time + Epsilon >= invoke.next)
                {
                    invoke.next += invoke.rate;
                    Call(invoke.owner, invoke.name);
                }
            invokes.RemoveAll(i => i.cancelled || !i.owner.Alive);
        }

        // Box overlaps between colliders on active objects; a pair that starts or stops touching
        // gets OnTriggerEnter2D or OnTriggerExit2D on both objects' scripts.
        static void Triggers()
        {
            // Every overlapping pair of enabled colliders on active objects counts here, whereas
            // Unity sends trigger messages only when one of the pair is a trigger and at least one
            // has a Rigidbody2D.
            List<Collider2D> colliders = Objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components).OfType<Collider2D>().Where(c => c.enabled).ToList();
            HashSet<Collider2D> present = new HashSet<Collider2D>(colliders);
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].Overlaps(colliders[j]))
                        now.Add((colliders[i], colliders[j]));
            HashSet<(Collider2D, Collider2D)> before = touching;
            touching = now;
            // No exit message is sent when a collider is disabled, destroyed or deactivated,
            // whereas Unity's 2D physics by default sends OnTriggerExit2D in that case.
            foreach ((Collider2D a, Collider2D b) in before.Where(p => !now.Contains(p) && present.Contains(p.Item1) && present.Contains(p.Item2)))
                Message("OnTriggerExit2D", a, b);
            foreach ((Collider2D a, Collider2D b) in now.Where(p => !before.Contains(p)))
                Message("OnTriggerEnter2D", a, b);
        }

        static void Message(string name, Collider2D a, Collider2D b)
        {
            foreach (MonoBehaviour script in a.gameObject.components.OfType<MonoBehaviour>().ToList())
                Call(script, name, b);
            foreach (MonoBehaviour script in b.gameObject.components.OfType<MonoBehaviour>().ToList())
                Call(script, name, a);
        }
    }
}
