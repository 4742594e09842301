using UnityEngine;

public class SoundManagerHome : MonoBehaviour

{

    AudioSource[] sounds;
    // Start is called before the first frame update
    void Start()
    {
        sounds = GetComponents<AudioSource>();
        // A device with no stored value starts with sound on.
        if (PlayerPrefs.GetInt("soundToggle", 1) == 0)
        {
            MuteSounds();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SoundtrackOn()
    {
    }

    public void SoundtrackOff()
    {
    }

    public void MuteSounds()
    {
        PlayerPrefs.SetInt("soundToggle", 0);
        // AudioListener.volume is global, so this silences every sound in the scene, not only
        // these sources.
        AudioListener.volume = 0; //Set Master Volume
    }

    public void UnMuteSounds()
    {
        PlayerPrefs.SetInt("soundToggle", 1);
        AudioListener.volume = 1;
    }

    public void StopSoundTrack()
    {
    }

    public void StartSoundTrack()
    {
    }

    public void PlayFXSound()
    {
    }
}
