/*
 * Keeps one sound player alive across scenes: the first copy becomes the singleton, and later
 * copies are removed immediately. A mute flag is stored in PlayerPrefs under musicKey, and
 * UpdateStatus copies it onto the AudioSource. Start plays the source's own clip with that stored
 * mute applied. OverridePlayOneShot picks a clip from audioClips by AudioClipType.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    private static SoundManager instance;
 
    public static SoundManager Instance
    {
        get
        {
            if (!instance)
            {
                instance = new SoundManager();
            }
            return instance;
        }
    }

    private SoundManager()
    {
    }
 
    const string musicKey = "musicKey";
 
    AudioSource audioSource;
    public AudioClip[] audioClips;

    private void Awake()
    {
        if (!instance)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            DestroyImmediate(gameObject);
        }
    }

    /// <summary>
    /// Only a stored 1 reads as muted; a missing key reads as 0, so a first run starts with sound
    /// on.
    /// </summary>
    public bool mute
    {
        get
        {
            if (PlayerPrefs.GetInt(musicKey, 0) != 1)
            {
                return false;
            }
            return true;
        }
        set
        {
            if (value)
            {
                PlayerPrefs.SetInt(musicKey, 1);
            }
            else
            {
                PlayerPrefs.SetInt(musicKey, 0);
            }
        }
    }
 
    void Start()
    {
        // Needs an AudioSource on the same object; Start runs after Awake, so a duplicate removed
        // there never reaches this.
        audioSource = GetComponent<AudioSource>();
        UpdateStatus();
        audioSource.Play();
    }
 
    public void ChangeStatus()
    {
        mute = !mute;
        UpdateStatus();
    }
 
    public void ChangeStatus(bool value)
    {
        mute = value;
        UpdateStatus();
    }
 
    void UpdateStatus()
    {
        if (mute)
        {
            audioSource.mute = true;
        }
        else
        {
            audioSource.mute = false;
        }
    }
 
    public void OverridePlayOneShot(AudioClipType audioType = AudioClipType.BUTTON_CLICKED)
    {
        // One-shots check the stored flag directly rather than the AudioSource's mute.
        if (mute)
        {
            print("Audio is Mute");
            return;
        }

        // The enum value is the array index, so audioClips must be ordered to match AudioClipType;
        // a value past the end of the array throws.
        audioSource.PlayOneShot(audioClips[(int)audioType]);
    }

}
