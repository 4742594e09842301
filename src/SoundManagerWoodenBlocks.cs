/*
 * Plays the soundtrack from AudioSource 0 and the tap sound from AudioSource 1, counted in
 * component order on this object. Start writes default preferences on the first run, then applies
 * the saved mute and soundtrack settings.
 */
using UnityEngine;

public class SoundManagerWoodenBlocks : MonoBehaviour
{
  private AudioSource[] sounds;



  // Use this for initialization
  void Start()
  {

    sounds = GetComponents<AudioSource>();

    if (PlayerPrefs.GetInt("ersterRunSoundDone") == 0)
    {
      PlayerPrefs.SetInt("play-soundtrack", 1);
      PlayerPrefs.SetInt("soundToggle", 1);
      PlayerPrefs.SetInt("ersterRunSoundDone", 1);
    }

    if (PlayerPrefs.GetInt("soundToggle") == 0)
    {
      MuteSounds();
    }

    if (PlayerPrefs.GetInt("play-soundtrack") == 1)
    {
      sounds[0].Play();
    }

  }

  // Update is called once per frame
  void Update()
  {

  }
  public void SoundtrackOn()
  {
    sounds[0].Play();
  }

  public void SoundtrackOff()
  {
    sounds[0].Stop();
  }
  public void MuteSounds()
  {
    PlayerPrefs.SetInt("soundToggle", 0);
    // AudioListener.volume is global, so this silences every audio source, not just these two.
    AudioListener.volume = 0;
  }

  public void UnMuteSounds()
  {
    PlayerPrefs.SetInt("soundToggle", 1);
    AudioListener.volume = 1;
  }

  public void StopSoundTrack()
  {
    sounds[0].Stop();
  }
  public void StartSoundTrack()
  {
    if (PlayerPrefs.GetInt("play-soundtrack") == 1)
    {
      sounds[0].Play();
    }
  }
  public void PlayFXSoundUiTap()
  {
    // This class never writes play-fx-sounds. While that key is absent, GetInt returns 0 and the
    // tap sound is not played.
    if (PlayerPrefs.GetInt("play-fx-sounds") == 1)
    {
      sounds[1].Play();
    }
  }

}
