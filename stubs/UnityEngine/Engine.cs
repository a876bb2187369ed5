// Stand-in for the Unity engine (not Unity's code): the player loop, scene loading and the
// coroutines, driven by the host program as Unity would drive them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static bool building;
        static string pendingScene;
        internal static double time;

        /// <summary>The host's part of a scene: builds its objects; false for a name it does not know.</summary>
        public static Func<string, bool> BuildScene;

        /// <summary>Where the game's log lines go.</summary>
        public static Action<string> Output = Console.WriteLine;

        /// <summary>Exceptions that the game's code threw, as Unity logs them.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        public static string SceneName { get; private set; }

        public static IEnumerable<GameObject> Roots { get { return roots.Where(r => !r.destroyed); } }

        public static IEnumerable<GameObject> AllObjects()
        {
            var stack = new Stack<Transform>(Roots.Reverse().Select(r => r.transform));
            while (stack.Count > 0)
            {
                var t = stack.Pop();
                if (t.gameObject.destroyed) continue;
                yield return t.gameObject;
                for (int i = t.children.Count - 1; i >= 0; i--) stack.Push(t.children[i]);
            }
        }

        internal static void Register(MonoBehaviour mb)
        {
            behaviours.Add(mb);
            if (!building) Call(mb, "Awake");
        }

        internal static void RequestScene(string name)
        {
            pendingScene = name;
        }

        /// <summary>Loads a scene now: the old scene's objects go, the host builds the new one, then every Awake runs in the order added.</summary>
        public static void LoadScene(string name)
        {
            foreach (var o in AllObjects().ToList()) MarkDestroyed(o);
            roots.Clear();
            behaviours.Clear();
            started.Clear();
            coroutines.Clear();
            pendingDestroy.Clear();
            pendingScene = null;
            building = true;
            bool known;
            try
            {
                known = BuildScene != null && BuildScene(name);
            }
            finally
            {
                building = false;
            }
            if (!known) throw new ArgumentException("Scene '" + name + "' is not in the host's scene table.");
            SceneName = name;
            // Awake runs here for every behaviour that was added, even on inactive objects, unlike
            // Unity, which waits until the object is first active.
            foreach (var mb in behaviours.ToList()) Call(mb, "Awake");
        }

        /// <summary>One frame: Start where due, Update, LateUpdate, coroutines, destroys, then a pending scene load.</summary>
        public static void Frame()
        {
            Input.BeginFrame();
            foreach (var mb in Live())
            {
                if (started.Add(mb)) Call(mb, "Start");
            }
            foreach (var mb in Live()) if (started.Contains(mb)) Call(mb, "Update");
            foreach (var mb in Live()) if (started.Contains(mb)) Call(mb, "LateUpdate");
            // Coroutines step here after LateUpdate, whereas Unity resumes yield-null and
            // WaitForSeconds coroutines after Update and before LateUpdate.
            foreach (var co in coroutines.ToList())
            {
                if (!co.owner || !coroutines.Contains(co)) continue;
                if (co.Ready()) co.Step();
            }
            coroutines.RemoveAll(c => c.done || !c.owner);
            foreach (var o in pendingDestroy.ToList()) DestroyNow(o);
            pendingDestroy.Clear();
            time += Time.deltaTime;
            Input.EndFrame();
            PlayerPrefs.Flush();
            if (pendingScene != null) LoadScene(pendingScene);
        }

        static List<MonoBehaviour> Live()
        {
            return behaviours.Where(b => b && b.enabled && b.gameObject.activeInHierarchy).ToList();
        }

        static void DestroyNow(Object o)
        {
            if (o is GameObject go)
            {
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                roots.Remove(go);
                MarkDestroyed(go);
            }
            else if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (var c in go.components) c.destroyed = true;
            foreach (var child in go.transform.children) MarkDestroyed(child.gameObject);
        }

        static void Call(MonoBehaviour mb, string method)
        {
            var m = Find(mb.GetType(), method, 0);
            if (m == null) return;
            try
            {
                m.Invoke(mb, null);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        internal static MethodInfo Find(Type type, string method, int parameters)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == parameters);
                if (m != null) return m;
            }
            return null;
        }

        public static void Report(Exception e)
        {
            Errors.Add(e);
            Output(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        internal static void Add(Coroutine co)
        {
            coroutines.Add(co);
        }

        internal static void Stop(MonoBehaviour owner, string method)
        {
            foreach (var co in coroutines.Where(c => c.owner == owner && c.method == method)) co.done = true;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(string methodName)
        {
            var m = Engine.Find(GetType(), methodName, 0);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.Log("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            var co = new Coroutine((IEnumerator)m.Invoke(this, null), this, methodName);
            Engine.Add(co);
            co.Step();
            return co;
        }

        /// <summary>Ends every coroutine of this behaviour that was started by that method's name.</summary>
        public void StopCoroutine(string methodName)
        {
            Engine.Stop(this, methodName);
        }
    }

    public class Coroutine
    {
        readonly IEnumerator routine;
        internal readonly MonoBehaviour owner;
        internal readonly string method;
        internal bool done;
        double resumeAt;

        internal Coroutine(IEnumerator routine, MonoBehaviour owner, string method)
        {
            this.routine = routine;
            this.owner = owner;
            this.method = method;
        }

        internal bool Ready()
        {
            if (done) return false;
            switch (routine.Current)
            {
                case WaitForSeconds _: return Engine.time >= resumeAt - 1e-4f;
                case WaitUntil w: return w.predicate();
                case Coroutine c: return c.done || !c.owner;
                default: return true;
            }
        }

        internal void Step()
        {
            try
            {
                done = !routine.MoveNext();
            }
            catch (Exception e)
            {
                done = true;
                Engine.Report(e);
                return;
            }
            if (!done && routine.Current is WaitForSeconds w) resumeAt = Engine.time + w.seconds;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitUntil
    {
        internal readonly Func<bool> predicate;

        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
    }

    public static class Time
    {
        /// <summary>
        /// This is a fixed 0.02 seconds per frame, unlike Unity, where deltaTime is the time the
        /// last frame actually took. As a result, 50 frames make one second for WaitForSeconds.
        /// </summary>
        public static float deltaTime { get { return 0.02f; } }
    }
}
