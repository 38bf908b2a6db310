// A stand-in for the Unity engine: the frame loop, time, input and scene loading, driven by a host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// The player loop that the host drives: one call of Frame is one frame.
    /// </summary>
    public static class Engine
    {
        class Routine
        {
            public IEnumerator body;
            public float resumeAt;
            public int frame;
        }

        static int frameCount;
        static readonly List<Routine> routines = new List<Routine>();

        /// <summary>
        /// Starts Start once before each behaviour's first Update, then Update on every active
        /// behaviour, then steps the coroutines whose wait is over, then loads a scene asked for.
        /// </summary>
        public static void Frame(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.down = Input.pressed;
            Input.pressed = null;
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.gameObject.activeSelf)
                {
                    behaviour.Send("Update");
                }
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.frame < frameCount && Time.time >= routine.resumeAt && !Step(routine))
                {
                    routines.Remove(routine);
                }
            }
            Input.down = null;
            SceneManager.EndFrame();
        }

        /// <summary>
        /// Sends a message, such as OnApplicationPause, to every active behaviour.
        /// </summary>
        public static void Broadcast(string message, params object[] args)
        {
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                behaviour.Send(message, args);
            }
        }

        public static void Press(KeyCode key)
        {
            Input.pressed = key;
        }

        static List<MonoBehaviour> Behaviours()
        {
            return SceneManager.objects.Where(go => go.activeSelf).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
        }

        internal static void StartCoroutine(IEnumerator body)
        {
            Routine routine = new Routine { body = body };
            if (Step(routine))
            {
                routines.Add(routine);
            }
        }

        internal static void StopCoroutines()
        {
            routines.Clear();
        }

        static bool Step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                return false;
            }
            routine.frame = frameCount;
            routine.resumeAt = Time.time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
            return true;
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static KeyCode? pressed;
        internal static KeyCode? down;

        public static bool GetKeyDown(KeyCode key)
        {
            return down == key;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The build settings: the host's builder of each scene, by build index.
        /// </summary>
        public static Action[] buildSettings = new Action[0];
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static int loadedScene = -1;
        internal static bool building;
        static int pending = -1;

        public static void LoadScene(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
        }

        /// <summary>
        /// Drops the loaded scene and builds the one asked for, then runs Awake on its active objects.
        /// </summary>
        internal static void EndFrame()
        {
            if (pending < 0)
            {
                return;
            }
            loadedScene = pending;
            pending = -1;
            objects.Clear();
            Engine.StopCoroutines();
            building = true;
            buildSettings[loadedScene]();
            building = false;
            foreach (GameObject go in objects.ToArray())
            {
                if (go.activeSelf)
                {
                    go.SetActive(true);
                }
            }
        }
    }
}
