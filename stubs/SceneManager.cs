// Stand-in for the engine's scene loading and player loop. No scene files exist here: the console
// host registers a builder for each scene index, and runs the frames at a fixed step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The builder of each scene index, registered by the host.</summary>
        public static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();

        /// <summary>The loaded scene's objects, in the order they were made.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();

        internal static int loaded;
        static int? next;
        static bool building;
        static double gameClock, realClock;
        static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
        static readonly List<Waiting> waiting = new List<Waiting>();

        /// <summary>A coroutine waiting for its time, or a pending Invoke when it has no routine.</summary>
        class Waiting
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public string method;
            public bool real;
            public double due;
        }

        /// <summary>Asks for the scene; it loads at the end of the frame.</summary>
        public static void LoadScene(int index) => next = index;

        /// <summary>
        /// Loads the scene asked for, if any: the old scene's objects, coroutines and invokes are gone,
        /// the builder lays out the new one, then Awake and Start run.
        /// </summary>
        public static void LoadPending()
        {
            if (next == null)
            {
                return;
            }
            loaded = next.Value;
            next = null;
            objects.Clear();
            starting.Clear();
            waiting.Clear();
            building = true;
            builders[loaded]();
            building = false;
            var first = Scripts().ToList();
            starting.AddRange(first);
            foreach (var script in first)
            {
                Enable(script);
            }
            RunStarts();
        }

        /// <summary>
        /// One frame: Start for scripts switched on since the last, Update, then the coroutines and
        /// invokes whose time has come, then a scene load asked for.
        /// </summary>
        public static void Frame(float step)
        {
            Time.deltaTime = step * Time.timeScale;
            gameClock += Time.deltaTime;
            realClock += step;
            RunStarts();
            foreach (var script in Scripts().ToList())
            {
                if (script.started && script.enabled && script.gameObject.activeInHierarchy)
                {
                    script.Send("Update", null);
                }
            }
            foreach (var w in waiting.ToList())
            {
                if ((w.real ? realClock : gameClock) >= w.due && waiting.Remove(w))
                {
                    if (w.routine == null)
                    {
                        w.owner.Send(w.method, null);
                    }
                    else
                    {
                        Step(w.owner, w.routine);
                    }
                }
            }
            Input.down.Clear();
            LoadPending();
        }

        static IEnumerable<MonoBehaviour> Scripts() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>());

        /// <summary>An object switched on after the load: its scripts and its active children wake.</summary>
        internal static void Activated(GameObject o)
        {
            if (building)
            {
                return;
            }
            foreach (var script in o.GetComponents<MonoBehaviour>())
            {
                starting.Add(script);
                Enable(script);
            }
            foreach (Transform child in o.transform)
            {
                if (child.gameObject.activeSelf)
                {
                    Activated(child.gameObject);
                }
            }
        }

        static void Enable(MonoBehaviour script)
        {
            if (!script.awoken)
            {
                script.awoken = true;
                script.Send("Awake", null);
            }
            if (script.enabled)
            {
                script.Send("OnEnable", null);
            }
        }

        /// <summary>Start once, in the order the scripts' objects became active.</summary>
        static void RunStarts()
        {
            for (int i = 0; i < starting.Count; i++)
            {
                var script = starting[i];
                if (!script.started && script.enabled && script.gameObject.activeInHierarchy)
                {
                    script.started = true;
                    script.Send("Start", null);
                }
            }
            starting.Clear();
        }

        /// <summary>Runs a coroutine up to its first wait at once, as the engine does.</summary>
        internal static void Run(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine != null)
            {
                Step(owner, routine);
            }
        }

        static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext())
            {
                return;
            }
            var real = routine.Current as WaitForSecondsRealtime;
            var scaled = routine.Current as WaitForSeconds;
            waiting.Add(new Waiting
            {
                owner = owner,
                routine = routine,
                real = scaled == null,
                due = scaled != null ? gameClock + scaled.seconds : realClock + (real?.seconds ?? 0),
            });
        }

        /// <summary>Invoke waits in scaled time, so it stands still while timeScale is 0.</summary>
        internal static void Later(MonoBehaviour owner, string method, float time) =>
            waiting.Add(new Waiting { owner = owner, method = method, due = gameClock + time });
    }
}
