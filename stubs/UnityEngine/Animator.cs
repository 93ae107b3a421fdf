// Stand-in for Unity's engine (UnityEngine.Animator, AnimatorStateInfo): there are no animation clips
// here; parameters are kept, a trigger is kept as a set flag (and starts the state a transition names),
// and Play makes the named state current with a length of one second of scaled time.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal string stateName;
        public float normalizedTime { get; internal set; }
        public bool IsName(string name) => stateName == name;
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        string currentState = "";
        double stateStart;

        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public int GetInteger(string name) => parameters.TryGetValue(name, out object v) && v is int i ? i : 0;
        // The controller's transitions from any state: a trigger that starts the named state.
        public readonly Dictionary<string, string> transitions = new Dictionary<string, string>();
        public void SetTrigger(string name)
        {
            parameters[name] = true;
            if (transitions.TryGetValue(name, out string state)) Play(state);
        }

        public void Play(string stateName)
        {
            currentState = stateName;
            stateStart = Time.now;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
            new AnimatorStateInfo { stateName = currentState, normalizedTime = (float)(Time.now - stateStart) };
    }
}
