// Stand-in for Unity's engine audio (UnityEngine.AudioSource, AudioClip): there is no sound device
// here, so the play state and the clips played are recorded.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool mute { get; set; }
        public bool isPlaying { get; private set; }
        // Every clip given to PlayOneShot, in order.
        public readonly List<AudioClip> oneShots = new List<AudioClip>();

        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) => oneShots.Add(clip);
    }
}
