// Stand-in for Unity's AudioSource: what it plays is printed, with "muted" while it is muted.
using System;

namespace UnityEngine
{
    public class AudioSource : Component
    {
        public AudioClip clip;
        bool muted;

        public bool mute
        {
            get { return muted; }
            set
            {
                if (value != muted)
                {
                    Console.WriteLine("[sound] " + name + (value ? " muted" : " unmuted"));
                }
                muted = value;
            }
        }

        public void Play()
        {
            PlayOneShot(clip);
        }

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("[sound] " + clip.name + (mute ? " (muted)" : ""));
        }
    }
}
