/*
 * Plain stand-in for the Unity engine: the host's part, which Unity has no members for. Frame runs
 * one frame; Press, Release and SetAxis feed input; LoadedScenes and Quit read back what was asked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameTime = 0.02f;
        public static readonly List<int> LoadedScenes = new List<int>();
        public static bool Quit;

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Wait> pending = new List<Wait>();
        internal static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
        static int frameCount;

        /// <summary>Start for new behaviours, FixedUpdate unless paused, Update, then what waits on time.</summary>
        public static void Frame()
        {
            frameCount++;
            Time.unscaledTime += FrameTime;
            Time.time += FrameTime * Time.timeScale;
            Send("Start");
            if (Time.timeScale > 0)
            {
                // FixedUpdate runs exactly once a frame here; Unity runs it on its own fixed step,
                // which can be zero or several times a frame.
                Send("FixedUpdate");
            }
            Send("Update");
            foreach (Wait wait in pending.ToList())
            {
                if (pending.Contains(wait) && wait.frame < frameCount && wait.until <= Time.time)
                {
                    pending.Remove(wait);
                    // A waiting coroutine resumes here even if its object was deactivated; Unity
                    // stops coroutines when their object goes inactive.
                    if (wait.owner)
                    {
                        wait.run();
                    }
                }
            }
            loading.ToList().ForEach(operation => operation.Step());
            Input.down.Clear();
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
            {
                Frame();
            }
        }

        public static void Press(KeyCode key)
        {
            if (Input.held.Add(key))
            {
                Input.down.Add(key);
            }
        }

        public static void Release(KeyCode key) => Input.held.Remove(key);

        public static void SetAxis(string axisName, float value) => Input.axes[axisName] = value;

        /// <summary>Empties the scene, PlayerPrefs, input and time, as a fresh start of the game.</summary>
        public static void Reset()
        {
            scene.Clear();
            pending.Clear();
            loading.Clear();
            LoadedScenes.Clear();
            Quit = false;
            Input.held.Clear();
            Input.down.Clear();
            Input.axes.Clear();
            PlayerPrefs.DeleteAll();
            Time.time = Time.unscaledTime = 0;
            Time.timeScale = 1;
        }

        static void Send(string message)
        {
            bool start = message == "Start";
            foreach (MonoBehaviour behaviour in scene.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
            {
                if (behaviour.destroyed || !behaviour.enabled || behaviour.started == start)
                {
                    continue;
                }
                behaviour.started = true;
                behaviour.Call(message);
            }
        }

        internal static void Schedule(MonoBehaviour owner, bool coroutine, float delay, Action run)
        {
            pending.Add(new Wait { owner = owner, coroutine = coroutine, frame = frameCount, until = Time.time + delay, run = run });
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                float delay = routine.Current is WaitForSeconds wait ? wait.seconds : 0;
                Schedule(owner, true, delay, () => Step(owner, routine));
            }
        }

        internal class Wait
        {
            public MonoBehaviour owner;
            public bool coroutine;
            public int frame;
            public float until;
            public Action run;
        }
    }
}
