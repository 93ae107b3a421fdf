// Stand-in for Unity's engine (UnityEngine.MonoBehaviour): script components with Invoke timers and
// coroutines, driven by EngineLoop on scaled time.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool registered, awoken, started;

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1f);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            EngineLoop.timers.Add(new EngineLoop.Timer { owner = this, method = methodName, at = Time.now + time, rate = repeatRate });

        public void CancelInvoke() => EngineLoop.timers.RemoveAll(t => ReferenceEquals(t.owner, this));

        public void CancelInvoke(string methodName) =>
            EngineLoop.timers.RemoveAll(t => ReferenceEquals(t.owner, this) && t.method == methodName);

        public Coroutine StartCoroutine(IEnumerator routine) => EngineLoop.StartRoutine(this, routine);

        // Finds the method by name, private ones included, as Unity does.
        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = EngineLoop.FindMethod(GetType(), methodName);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return StartCoroutine((IEnumerator)m.Invoke(this, null));
        }
    }
}
