// Stands in for the Unity engine's scripting runtime: MonoBehaviour and the player loop that runs it. Not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return PlayerLoop.Start(this, null, routine);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return PlayerLoop.Start(this, methodName, (IEnumerator)PlayerLoop.Call(this, methodName, null));
        }

        public void StopCoroutine(string methodName)
        {
            PlayerLoop.routines.RemoveAll(r => r.owner == this && r.name == methodName);
        }

        public void Invoke(string methodName, float time)
        {
            PlayerLoop.invokes.Add(new PlayerLoop.Pending { owner = this, name = methodName, due = PlayerLoop.time + time, repeat = -1 });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            PlayerLoop.invokes.Add(new PlayerLoop.Pending { owner = this, name = methodName, due = PlayerLoop.time + time, repeat = repeatRate });
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal string name;
        internal IEnumerator body;
        internal double due;
    }

    /// <summary>
    /// What the engine does between the scripts: one call runs one frame, another clears the scene for a new load.
    /// Waits and Invokes count scaled time.
    /// </summary>
    public static class PlayerLoop
    {
        internal class Pending
        {
            public MonoBehaviour owner;
            public string name;
            public double due;
            public float repeat;
        }

        internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        internal static double time;

        /// <summary>The trigger contacts that are open: each frame the object gets OnTriggerStay with the collider.</summary>
        public static readonly List<(GameObject obj, Collider other)> contacts = new List<(GameObject, Collider)>();

        /// <summary>The scene that the game last asked to load, for the host to act on.</summary>
        public static string requestedScene;

        public static void RunFrame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            List<MonoBehaviour> starting;
            // Only enabled scripts on active objects get Awake here; Unity sends Awake to disabled
            // scripts on active objects as well.
            while ((starting = scripts.Where(s => !started.Contains(s) && Runs(s)).ToList()).Count > 0)
            {
                starting.ForEach(s => started.Add(s));
                starting.ForEach(s => Call(s, "Awake", null));
                starting.ForEach(s => Call(s, "Start", null));
            }
            // FixedUpdate runs once per frame after Update, and OnTriggerStay once per frame;
            // Unity runs both on a fixed timestep, zero or more times a frame, before Update.
            foreach (string message in new[] { "Update", "FixedUpdate" })
            {
                foreach (MonoBehaviour s in scripts.ToList())
                {
                    if (started.Contains(s) && Runs(s))
                    {
                        Call(s, message, null);
                    }
                }
            }
            foreach ((GameObject obj, Collider other) in contacts.ToList())
            {
                if (obj.activeInHierarchy)
                {
                    obj.SendMessage("OnTriggerStay", other);
                }
            }
            foreach (Pending p in invokes.Where(p => Due(p.due)).OrderBy(p => p.due).ToList())
            {
                invokes.Remove(p);
                if (p.repeat >= 0)
                {
                    p.due += p.repeat;
                    invokes.Add(p);
                }
                Call(p.owner, p.name, null);
            }
            foreach (Coroutine r in routines.Where(r => Due(r.due)).ToList())
            {
                if (routines.Contains(r))
                {
                    Step(r);
                }
            }
        }

        /// <summary>Empties the scene, its pending Invokes and coroutines for a new load; PlayerPrefs and static flags stay.</summary>
        public static void Clear()
        {
            // No OnDisable or OnDestroy reaches the old scripts here, unlike a Unity scene load.
            GameObject.scene.Clear();
            scripts.Clear();
            started.Clear();
            routines.Clear();
            invokes.Clear();
            contacts.Clear();
            Input.touches.Clear();
            requestedScene = null;
        }

        static bool Runs(MonoBehaviour s)
        {
            return s.enabled && s.gameObject.activeInHierarchy;
        }

        static bool Due(double due)
        {
            return time + 1e-6 >= due;
        }

        internal static Coroutine Start(MonoBehaviour owner, string name, IEnumerator body)
        {
            Coroutine routine = new Coroutine { owner = owner, name = name, body = body };
            if (body != null)
            {
                routines.Add(routine);
                Step(routine);
            }
            return routine;
        }

        static void Step(Coroutine routine)
        {
            try
            {
                if (!routine.body.MoveNext())
                {
                    routines.Remove(routine);
                    return;
                }
            }
            catch (Exception e)
            {
                routines.Remove(routine);
                Console.Error.WriteLine(e);
                return;
            }
            routine.due = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        /// <summary>Calls a script's method by name, public or not, as the engine does; an exception is logged and the frame goes on.</summary>
        internal static object Call(MonoBehaviour script, string methodName, object value)
        {
            MethodInfo method = null;
            for (Type t = script.GetType(); method == null && t != null; t = t.BaseType)
            {
                method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == (value == null ? 0 : 1));
            }
            if (method == null)
            {
                return null;
            }
            try
            {
                return method.Invoke(script, value == null ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
                return null;
            }
        }
    }
}
