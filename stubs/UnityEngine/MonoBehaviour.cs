// Stand-in for the Unity engine: MonoBehaviour and the engine's frame loop that drives it.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        private const BindingFlags Messages = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal bool started;

        private readonly List<RepeatingCall> calls = new List<RepeatingCall>();

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            calls.Add(new RepeatingCall { method = methodName, due = Time.time + time, rate = repeatRate });
        }

        internal void Send(string message)
        {
            GetType().GetMethod(message, Messages, null, System.Type.EmptyTypes, null)?.Invoke(this, null);
        }

        internal void RunDueCalls()
        {
            foreach (RepeatingCall call in calls.ToArray().Where(c => c.due <= Time.time))
            {
                call.due += call.rate;
                Send(call.method);
            }
        }

        private class RepeatingCall
        {
            public string method;
            public float due;
            public float rate;
        }
    }

    /// <summary>
    /// The engine's part: runs frames over the scene, and empties it.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// One frame: Start on behaviours not started yet, then Update, then the repeating calls due.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            // Awake and OnEnable are never sent in this stub, unlike Unity, which sends them
            // before Start.
            foreach (MonoBehaviour behaviour in Running().Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            foreach (MonoBehaviour behaviour in Running().Where(b => b.started))
            {
                behaviour.Send("Update");
            }
            foreach (MonoBehaviour behaviour in Running())
            {
                behaviour.RunDueCalls();
            }
        }

        public static void Clear()
        {
            GameObject.scene.Clear();
            Shader.ClearGlobals();
            Time.time = 0;
        }

        private static List<MonoBehaviour> Running()
        {
            return GameObject.scene.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>())
                .Where(b => b.enabled).ToList();
        }
    }
}
