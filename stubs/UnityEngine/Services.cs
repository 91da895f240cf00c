// Stand-in for the Unity engine: the components and services the app's scripts call. The phone's
// browser is standard output, and audio only keeps its playing state. The frame loop (Engine) is in
// MonoBehaviour.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

        public void SetInteger(string name, int value)
        {
            // Any name is stored here, unlike Unity, which warns about parameters its controller
            // does not define.
            parameters[name] = value;
        }

        public void SetFloat(string name, float value)
        {
            parameters[name] = value;
        }

        public int GetInteger(string name)
        {
            return (int)GetFloat(name);
        }

        public float GetFloat(string name)
        {
            return parameters.TryGetValue(name, out float value) ? value : 0;
        }

        public override string ToString()
        {
            return string.Join(", ", parameters.Select(p => p.Key + " " + p.Value));
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            // A clip here never ends by itself, unlike Unity, where isPlaying turns false when the
            // clip finishes.
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Canvas : Behaviour
    {
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get; set; }
    }

    public class Material : Object
    {
    }

    public class Shader : Object
    {
        private static readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
        private static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public static void SetGlobalVector(string name, Vector4 value)
        {
            vectors[name] = value;
        }

        public static void SetGlobalFloat(string name, float value)
        {
            floats[name] = value;
        }

        public static Vector4 GetGlobalVector(string name)
        {
            return vectors.TryGetValue(name, out Vector4 value) ? value : default(Vector4);
        }

        public static float GetGlobalFloat(string name)
        {
            return floats.TryGetValue(name, out float value) ? value : 0;
        }

        internal static void ClearGlobals()
        {
            vectors.Clear();
            floats.Clear();
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }

        internal static float time;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        // Stands for the phone's browser.
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The stub gives a fixed size, unlike Unity, which reports the device's screen.
        /// </summary>
        public static int width => 640;
        public static int height => 480;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditModeAttribute : Attribute
    {
    }
}
