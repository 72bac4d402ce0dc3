// Stand-in for Unity's UnityEngine.AudioSource and AudioClip: no sound device; a source holds its clip and
// whether it is playing.
namespace UnityEngine {
    public sealed class AudioClip : Object { }

    public sealed class AudioSource : Behaviour {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = !ReferenceEquals(clip, null); }
        public void Stop() { isPlaying = false; }
    }
}
