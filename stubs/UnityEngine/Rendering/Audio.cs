// Stand-in for UnityEngine's AudioSource, AudioBehaviour, AudioClip and AudioListener (no Unity here, no audio device):
// a source keeps its settings and its play position, which advances with the frames (Engine.onUpdate);
// a clip that is not looped stops at its end.
namespace UnityEngine
{
    /// <summary>
    /// Each AudioSource hooks Tick onto Engine.onUpdate and drops the hook on the first frame it
    /// compares equal to null. Tick scales Time.deltaTime by pitch and resets a disabled or
    /// inactive source to stopped at time 0.
    /// </summary>
    public enum AudioDataLoadState { Unloaded = 0, Loading = 1, Loaded = 2, Failed = 3 }

    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);

        AudioClip() { }

        public int samples { get; private set; }
        public int channels { get; private set; }
        public int frequency { get; private set; }
        public float length { get { return frequency > 0 ? (float)samples / frequency : 0f; } }
        public AudioDataLoadState loadState { get; private set; } = AudioDataLoadState.Unloaded;
        public bool LoadAudioData() { loadState = AudioDataLoadState.Loaded; return true; }
        public bool UnloadAudioData() { loadState = AudioDataLoadState.Unloaded; return true; }

        /// <summary>A clip of lengthSamples samples per channel at frequency Hz (no sample data is kept).</summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, loadState = AudioDataLoadState.Loaded };
        }
    }

    public class AudioBehaviour : Behaviour { }

    public sealed class AudioSource : AudioBehaviour
    {
        bool _playing, _paused;

        public AudioSource() { Engine.onUpdate += Tick; }

        void Tick()
        {
            if (this == null) { Engine.onUpdate -= Tick; return; }
            if (!enabled || !gameObject.activeInHierarchy) { _playing = _paused = false; time = 0f; return; }
            if (!_playing || _paused || clip == null) return;
            time += Time.deltaTime * pitch;
            if (time >= clip.length)
            {
                if (loop && clip.length > 0f) time %= clip.length;
                else Stop();
            }
        }

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public float time { get; set; }
        public bool isPlaying { get { return _playing && !_paused; } }

        public void Play()
        {
            if (!enabled || !gameObject.activeInHierarchy) return;
            time = 0f;
            _playing = clip != null;
            _paused = false;
        }
        public void Stop() { _playing = _paused = false; time = 0f; }
        public void Pause() { if (_playing) _paused = true; }
        public void UnPause() { _paused = false; }
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        /// <summary>
        /// Nothing here reads pause, so setting it does not pause playing sources, unlike Unity,
        /// where it pauses every AudioSource.
        /// </summary>
        public static bool pause { get; set; }
    }
}
