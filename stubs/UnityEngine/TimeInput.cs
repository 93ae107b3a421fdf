// Stand-in for Unity's engine (UnityEngine.Time, Input, KeyCode): time advanced by EngineLoop.Frame;
// keys are pressed by the host (Input.PressKey), there is no keyboard here.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        public static float deltaTime { get; private set; }
        public static float timeScale { get; set; } = 1f;

        internal static void Advance(float dt)
        {
            deltaTime = dt * timeScale;
            now += deltaTime;
        }

        internal static void Reset()
        {
            now = 0;
            deltaTime = 0;
            timeScale = 1f;
        }
    }

    public enum KeyCode
    {
        Tab = 9,
        A = 97,
        D = 100,
        F = 102,
        G = 103,
        R = 114,
        S = 115,
    }

    public static class Input
    {
        static HashSet<KeyCode> next = new HashSet<KeyCode>();
        static HashSet<KeyCode> down = new HashSet<KeyCode>();

        // Host API: GetKeyDown(key) is true during the next Frame only.
        public static void PressKey(KeyCode key) => next.Add(key);

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        internal static void BeginFrame()
        {
            down = next;
            next = new HashSet<KeyCode>();
        }

        internal static void EndFrame() => down.Clear();

        internal static void Reset()
        {
            next.Clear();
            down.Clear();
        }
    }
}
