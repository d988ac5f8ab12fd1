using UnityEngine;

/// <summary>
/// Spawned by ObjectGame; plays the background music and the select sound.
/// </summary>
public class AudioManager : MonoBehaviour {

    public static AudioManager Instance;

    public AudioSource _BgMusic;
    public AudioSource _Select;

    void Awake()
    {
        Instance = this;
    }

    public void PlayBgMusic()
    {
        _BgMusic.Play();
    }

    public void PauseBgMusic()
    {
        _BgMusic.Pause();
    }

    public void PlaySelect()
    {
        _Select.Play();
    }
}
