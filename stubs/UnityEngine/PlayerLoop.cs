// A plain stand-in for the Unity engine's player loop: scripts, coroutines, frame time and keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// A script: the player loop calls its private Start once and then its Update every frame
    /// while its GameObject is active.
    /// </summary>
    public class MonoBehaviour : Component
    {
        private static readonly List<Routine> routines = new List<Routine>();
        internal bool started;

        /// <summary>
        /// Runs the routine up to its first yield, then resumes it each time its wait is over.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Resume(new Routine { owner = this, body = routine });
        }

        internal void Send(string message)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);
        }

        /// <summary>
        /// Resumes the routines whose wait is over and ends those whose script was destroyed.
        /// </summary>
        internal static void ResumeCoroutines()
        {
            foreach (Routine routine in routines.ToList())
            {
                if (!routine.owner || routine.resumeAt <= Time.time)
                {
                    Resume(routine);
                }
            }
        }

        private static void Resume(Routine routine)
        {
            routines.Remove(routine);
            if (routine.owner && routine.body.MoveNext())
            {
                routine.resumeAt = Time.time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0f);
                routines.Add(routine);
            }
        }

        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
        }
    }

    /// <summary>
    /// Runs the frames: the host calls RunFrame; time is simulated.
    /// </summary>
    public static class PlayerLoop
    {
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Input.NextFrame();
            Each(b =>
            {
                if (!b.started)
                {
                    b.started = true;
                    b.Send("Start");
                }
            });
            Each(b =>
            {
                if (b.started)
                {
                    b.Send("Update");
                }
            });
            MonoBehaviour.ResumeCoroutines();
        }

        private static void Each(Action<MonoBehaviour> call)
        {
            foreach (MonoBehaviour behaviour in SceneManager.sceneObjects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList())
            {
                if (behaviour && behaviour.gameObject.activeSelf)
                {
                    call(behaviour);
                }
            }
        }
    }

    /// <summary>
    /// The simulated time of the player loop.
    /// </summary>
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    /// <summary>
    /// The keys that the scripts read.
    /// </summary>
    public enum KeyCode
    {
        Escape = 27
    }

    /// <summary>
    /// Keyboard input: a key the host presses is down for the next frame only.
    /// </summary>
    public static class Input
    {
        private static KeyCode? pressed, down;

        public static void PressKey(KeyCode key)
        {
            pressed = key;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down == key;
        }

        internal static void NextFrame()
        {
            down = pressed;
            pressed = null;
        }
    }
}
