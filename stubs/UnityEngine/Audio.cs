// Stand-in for the Unity engine: audio state only, no sound device.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool loop;
        public bool isPlaying { get; private set; }
        // the clip of the last PlayOneShot that sounded
        public AudioClip lastOneShot { get; private set; }

        // a disabled source stays silent, as in Unity
        public void Play()
        {
            isPlaying = enabled;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            if (enabled)
            {
                lastOneShot = clip;
            }
        }
    }
}
