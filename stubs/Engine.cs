/*
 * Stand-in for the Unity engine's player loop, and the host's handle on it. It holds the loaded
 * scene and runs it in fixed frames: Awake then Start for scripts added since the last frame,
 * Update for the enabled scripts of active objects, then the Invokes and coroutines that are due,
 * and a level load asked for during the frame. Scenes are built by the host's registered builders,
 * and Click, Touch and Collide deliver the player's input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        public const float DeltaTime = 0.02f;

        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<MonoBehaviour> awaiting = new List<MonoBehaviour>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static double time;
        internal static string levelToLoad;

        /// <summary>
        /// A pending Invoke (method) or a waiting coroutine (routine).
        /// </summary>
        class Timer
        {
            public MonoBehaviour owner;
            public double due;
            public string method;
            public IEnumerator routine;
        }

        /// <summary>
        /// Empties the scene, the clock and the builders, and names the level that is loaded.
        /// </summary>
        public static void Reset(string level = "")
        {
            scene.Clear();
            awaiting.Clear();
            timers.Clear();
            builders.Clear();
            time = 0;
            levelToLoad = null;
            Application.loadedLevelName = level;
        }

        /// <summary>
        /// Registers what Application.LoadLevel(name) builds, as a scene file would.
        /// </summary>
        public static void AddScene(string name, Action build)
        {
            builders[name] = build;
        }

        /// <summary>
        /// Takes an object and its children out of the scene, as a prefab lies outside it.
        /// </summary>
        public static GameObject Prefab(GameObject original)
        {
            original.inScene = false;
            scene.Remove(original);
            foreach (Transform child in original.transform)
            {
                Prefab(child.gameObject);
            }
            return original;
        }

        public static void Click(GameObject target)
        {
            target.SendMessage("OnMouseDown");
        }

        /// <summary>
        /// Two colliders meet: the target's scripts get OnTriggerEnter2D with the other's
        /// collider. Nothing happens while either collider is missing or off.
        /// </summary>
        public static void Touch(GameObject target, GameObject other)
        {
            if (Meet(target, other))
            {
                target.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
            }
        }

        public static void Collide(GameObject target, GameObject other)
        {
            if (Meet(target, other))
            {
                target.SendMessage("OnCollisionEnter2D", new Collision2D(other));
            }
        }

        static bool Meet(GameObject target, GameObject other)
        {
            var a = target.GetComponent<Collider2D>();
            var b = other.GetComponent<Collider2D>();
            return a != null && b != null && a.enabled && b.enabled && other.activeInHierarchy;
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Ceiling(seconds / DeltaTime - 0.001); n > 0; n--)
            {
                Frame();
            }
        }

        public static void Frame()
        {
            List<MonoBehaviour> ready = awaiting.FindAll(s => s.gameObject.inScene && s.gameObject.activeInHierarchy);
            awaiting.RemoveAll(ready.Contains);
            ready.ForEach(s => Call(s, "Awake"));
            ready.ForEach(s => Call(s, "Start"));

            foreach (GameObject o in scene.ToArray())
            {
                foreach (Component c in o.components.ToArray())
                {
                    if (c is MonoBehaviour s && s.enabled && o.activeInHierarchy && !awaiting.Contains(s))
                    {
                        Call(s, "Update");
                    }
                }
            }

            time += DeltaTime;
            foreach (Timer t in timers.ToArray())
            {
                if (t.due <= time + 0.0001 && timers.Remove(t))
                {
                    if (t.routine == null)
                    {
                        Call(t.owner, t.method);
                    }
                    else
                    {
                        Resume(t.owner, t.routine);
                    }
                }
            }

            if (levelToLoad != null)
            {
                Load();
            }
        }

        /// <summary>
        /// Removes every object that was not kept, with its scripts' Invokes and coroutines, then
        /// builds the new level.
        /// </summary>
        static void Load()
        {
            string level = levelToLoad;
            levelToLoad = null;
            foreach (GameObject o in scene.ToArray())
            {
                if (!Root(o).kept)
                {
                    o.inScene = false;
                    scene.Remove(o);
                }
            }
            awaiting.RemoveAll(s => !s.gameObject.inScene);
            timers.RemoveAll(t => !t.owner.gameObject.inScene);
            Application.loadedLevelName = level;
            if (builders.TryGetValue(level, out Action build))
            {
                build();
            }
        }

        static GameObject Root(GameObject o) => o.transform.parent == null ? o : Root(o.transform.parent.gameObject);

        internal static void Add(GameObject o)
        {
            o.inScene = true;
            scene.Add(o);
        }

        internal static List<GameObject> Active() => scene.FindAll(o => o.activeInHierarchy);

        internal static void Awaiting(MonoBehaviour script)
        {
            awaiting.Add(script);
        }

        internal static void Later(MonoBehaviour owner, float delay, string method, IEnumerator routine)
        {
            timers.Add(new Timer { owner = owner, due = time + delay, method = method, routine = routine });
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Later(owner, routine.Current is WaitForSeconds wait ? wait.seconds : 0, null, routine);
            }
        }

        /// <summary>
        /// Calls a script's method by name, private ones and those of base classes too, with the
        /// argument when it takes one. A script's exception reaches the caller as it was thrown.
        /// </summary>
        internal static void Call(MonoBehaviour script, string name, object argument = null)
        {
            const BindingFlags any = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(name, any);
                if (method != null)
                {
                    try
                    {
                        method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument });
                    }
                    catch (TargetInvocationException e)
                    {
                        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                    return;
                }
            }
        }
    }
}
