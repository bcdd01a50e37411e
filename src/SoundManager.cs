/*
 * Shared audio settings and one-shot playback: each setting is a property that saves to
 * PlayerPrefs on every set, and the music settings also apply to this object's AudioSource. Sound
 * effects play on a temporary object that is destroyed once the clip ends.
 */
using UnityEngine;

public partial class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;

    private bool _playMusic;
    private bool _playSounds;
    private float _musicVolume;
    private float _effectVolume;

    /// <summary>
    /// Reads back the saved settings; on and full volume when none is saved.
    /// </summary>
    private void Awake()
    {
        Instance = this;
        // Setting through the properties saves the values back and applies them to the music
        // source.
        PlayMusic = PlayerPrefs.GetInt("MusicSetting", 1) == 1;
        PlaySounds = PlayerPrefs.GetInt("SoundSetting", 1) == 1;
        MusicVolume = PlayerPrefs.GetFloat("MusicVolumeSetting", 1);
        EffectVolume = PlayerPrefs.GetFloat("EffectVolumeSetting", 1);
    }

    public bool PlayMusic
    {
        get => _playMusic;
        set
        {
            PlayerPrefs.SetInt("MusicSetting", value ? 1 : 0);
            _playMusic = value;
            // The manager's own AudioSource is the music.
            GetComponent<AudioSource>().mute = !value;
        }
    }
    public bool PlaySounds
    {
        get => _playSounds;
        set
        {
            PlayerPrefs.SetInt("SoundSetting", value ? 1 : 0);
            _playSounds = value;
        }
    }
    public float MusicVolume
    {
        get => _musicVolume;
        set
        {
            PlayerPrefs.SetFloat("MusicVolumeSetting", value);
            _musicVolume = value;
            GetComponent<AudioSource>().volume = value;
        }
    }
    public float EffectVolume
    {
        get => _effectVolume;
        set
        {
            PlayerPrefs.SetFloat("EffectVolumeSetting", value);
            _effectVolume = value;
        }
    }

    public void PlaySound(AudioClip clip)
    {
        // With sounds off, no object is created.
        if (!PlaySounds)
            return;

        var g = new GameObject("Sound");
        var audioSource = g.AddComponent<AudioSource>();

        // Effects use the effect volume, not the music volume.
        audioSource.PlayOneShot(clip, _effectVolume);

        // The delay equals the clip length, so the object is removed when playback ends.
        Destroy(g, clip.length);
    }
}
