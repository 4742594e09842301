/*
 * Drives the preferences panel by keeping three on/off settings (graphics holder, soundtrack,
 * effect sounds) and a language code in PlayerPrefs and mirroring them in checkmarks and label
 * colors. Start either writes first-run defaults or syncs the checkmarks from stored values, then
 * schedules the language check. That check reapplies a stored language code or falls back to the
 * device language, and every language setter persists its code, marks its label and forwards to
 * the language and navigation managers. Opening and closing the panel play timelines and set the
 * block manager's paused flag, and most actions play the UI tap sound through the wooden-blocks
 * sound manager.
 */
using UnityEngine;
using TMPro;
using UnityEngine.Playables;
using UnityEngine.UI;

public class UiManagerPreferences : MonoBehaviour
{
    /// <summary>
    /// Seconds between FPS label updates; Update adds this to the current unscaled time to schedule
    /// the next refresh.
    /// </summary>
    float _hudRefreshRate = 1f;

    public NavigationManager navigationManager;
    public LanguageManager languageManager;
    public BlockManager blockManager;

    /// <summary>
    /// Shown and hidden together with the graphics checkmark, so its active state follows the
    /// stored post-processing flag.
    /// </summary>
    public GameObject volumevolumeHolder;
    public PlayableDirector hidePreferencesTimeline;
    public PlayableDirector showPreferencesTimeline;
    /// <summary>
    /// Receives the FPS readout that Update writes once per refresh interval.
    /// </summary>
    public TextMeshProUGUI _fpsText;
    public GameObject checkMarkGrafik;
    public GameObject checkMarkSoundtrack;
    public GameObject checkMarkFxSounds;
    /// <summary>
    /// Every language setter moves this onto the chosen label's position; nothing here shows or
    /// hides it.
    /// </summary>
    public GameObject checkMarkLanguage;

    /// <summary>
    /// The nine language labels; each must carry a TextMeshProUGUI, because the setters recolor
    /// them through GetComponent.
    /// </summary>
    public GameObject languageDeutsch;
    public GameObject languageEnglish;
    public GameObject languageSpanisch;
    public GameObject languageFranzoesisch;
    public GameObject languageDaenisch;
    public GameObject languageNiederlaendisch;
    public GameObject languagePortugal;
    public GameObject languageItalien;
    public GameObject languageJapan;


    /// <summary>
    /// Unscaled time at which the FPS label next refreshes; it starts at zero, so the first Update
    /// refreshes at once.
    /// </summary>
    private float _timer;
    public enum WoBinIchString { home, luziesFarm, needForSpeed, bubbleFish, djane, woodenblocks }
    public WoBinIchString woBinich;
    /// <summary>
    /// Panel actions, toggles and language setters play their tap sound through this, so it must be
    /// assigned before any of them run.
    /// </summary>
    public SoundManagerWoodenBlocks soundManagerWoodenBlocks;

    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 for a missing key, so a fresh install takes the else branch and writes
        // the defaults there.
        if (PlayerPrefs.GetInt("ersterRunPrefsDone") == 1)
        {
            // Only the checkmarks and the graphics holder are synced here; any nonzero stored value
            // shows as checked.
            if (PlayerPrefs.GetInt("postprocessing-by-user") == 0)
            {
                checkMarkGrafik.SetActive(false);
                volumevolumeHolder.SetActive(false);
            }

            else
            {
                checkMarkGrafik.SetActive(true);
            }

            if (PlayerPrefs.GetInt("play-soundtrack") == 0)
            {
                checkMarkSoundtrack.SetActive(false);
            }

            else
            {
                checkMarkSoundtrack.SetActive(true);
            }

            if (PlayerPrefs.GetInt("play-fx-sounds") == 0)
            {
                checkMarkFxSounds.SetActive(false);
            }

            else
            {
                checkMarkFxSounds.SetActive(true);
            }
        }

        else
        {
            // The first run only stores the flag and turns all three settings on; the checkmarks
            // keep their scene state for this run, and the next run syncs them in the branch
            // above.
            PlayerPrefs.SetInt("ersterRunPrefsDone", 1);
            PlayerPrefs.SetInt("play-fx-sounds", 1);
            PlayerPrefs.SetInt("play-soundtrack", 1);
            PlayerPrefs.SetInt("postprocessing-by-user", 1);
        }

        // Runs by method name after 0.25 seconds, so renaming CHeckUserLanguage means changing
        // this string too; the language managers are therefore not touched during Start itself.
        Invoke("CHeckUserLanguage", 0.25f);

    }


    /// <summary>
    /// Reapplies a stored language code through its setter; a value matching none of the nine
    /// codes, including a missing key, falls through to the device language.
    /// </summary>
    void CHeckUserLanguage()
    {
        string userLanguage;

        userLanguage = PlayerPrefs.GetString("play-language-choice");

        // For example, a stored "fr" calls SetLanguageFranzoesisch, which writes "fr" back and
        // marks the French label.
        switch (userLanguage)
        {
            case "de":
                this.SetLanguageGerman();
                break;
            case "en":
                this.SetLanguageEnglish();
                break;
            case "es":
                this.SetLanguageSpanisch();
                break;
            case "fr":
                this.SetLanguageFranzoesisch();
                break;
            case "dk":
                this.SetLanguageDaenisch();
                break;
            case "nl":
                this.SetLanguageNiederlaendisch();
                break;
            case "pt":
                this.SetLanguagePortugal();
                break;
            case "it":
                this.SetLanguageItalienisch();
                break;
            case "jp":
                this.SetLanguageJapanisch();
                break;
            default:
                SetSystemLanguage();
                break;
        }
    }


    /// <summary>
    /// Maps the device language to a setter, with English for anything unlisted; because each
    /// setter stores its code, later runs find that code in CHeckUserLanguage and do not reach this
    /// method.
    /// </summary>
    void SetSystemLanguage() // use this only to evaluate the system language once
    {
        SystemLanguage userDeviceLanguage;
        userDeviceLanguage = Application.systemLanguage;

        switch (userDeviceLanguage)
        {
            case SystemLanguage.German:
                this.SetLanguageGerman();
                break;
            case SystemLanguage.English:
                this.SetLanguageEnglish();
                break;
            case SystemLanguage.Spanish:
                this.SetLanguageSpanisch();
                break;
            case SystemLanguage.French:
                this.SetLanguageFranzoesisch();
                break;
            case SystemLanguage.Danish:
                this.SetLanguageDaenisch();
                break;
            case SystemLanguage.Dutch:
                this.SetLanguageNiederlaendisch();
                break;
            case SystemLanguage.Portuguese:
                this.SetLanguagePortugal();
                break;
            case SystemLanguage.Italian:
                this.SetLanguageItalienisch();
                break;
            case SystemLanguage.Japanese:
                this.SetLanguageJapanisch();
                break;
            // For example, a device set to Swedish gets English, and "en" is stored from then on.
            default:
                this.SetLanguageEnglish();
                break;
        }


    }

    // Update is called once per frame
    void Update()
    {
        // Unscaled time keeps the readout updating when timeScale is slowed or zero, such as while
        // the game is paused.
        if (Time.unscaledTime > _timer)
        {
            // Inverse of the last frame's unscaled duration, truncated by the int cast: a 0.016 s
            // frame gives 62.5, shown as 62. It samples one frame, not an average over the
            // interval.
            int fps = (int)(1f / Time.unscaledDeltaTime);
            _fpsText.text = "FPS: " + fps;
            // Scheduling from now rather than from the previous target means a long frame pushes
            // later refreshes back instead of causing catch-up updates.
            _timer = Time.unscaledTime + _hudRefreshRate;
        }

    }

    /// <summary>
    /// Unpauses the block manager only when uiManager.pause is false, so closing the panel over a
    /// game paused elsewhere leaves it paused.
    /// </summary>
    public void HidePreferences()
    {
        hidePreferencesTimeline.Play();
        if (!blockManager.uiManager.pause)

        {
            blockManager.paused = false;
        }
        soundManagerWoodenBlocks.PlayFXSoundUiTap();

    }

    /// <summary>
    /// Always pauses the block manager while the panel is open; HidePreferences decides whether to
    /// lift that pause.
    /// </summary>
    public void ShowPreferences()
    {
        showPreferencesTimeline.Play();
        blockManager.paused = true;
        soundManagerWoodenBlocks.PlayFXSoundUiTap();
    }

    /// <summary>
    /// Flips the stored post-processing flag: any nonzero value counts as on and becomes 0, while 0
    /// becomes 1. The holder and checkmark follow the new value.
    /// </summary>
    public void ToggleGrafik()
    {

        if (PlayerPrefs.GetInt("postprocessing-by-user") == 0)
        {
            PlayerPrefs.SetInt("postprocessing-by-user", 1);
            volumevolumeHolder.SetActive(true);
            checkMarkGrafik.SetActive(true);
        }

        else
        {
            PlayerPrefs.SetInt("postprocessing-by-user", 0);
            volumevolumeHolder.SetActive(false);
            checkMarkGrafik.SetActive(false);

        }

        soundManagerWoodenBlocks.PlayFXSoundUiTap();
    }



    /// <summary>
    /// Flips the soundtrack flag and starts or stops the soundtrack; no tap is played here because
    /// SoundTrackOn and SoundTrackOff each play it.
    /// </summary>
    public void ToggleSoundTrack()
    {
        if (PlayerPrefs.GetInt("play-soundtrack") == 0)
        {
            PlayerPrefs.SetInt("play-soundtrack", 1);
            checkMarkSoundtrack.SetActive(true);
            SoundTrackOn();
        }

        else
        {
            PlayerPrefs.SetInt("play-soundtrack", 0);
            checkMarkSoundtrack.SetActive(false);
            SoundTrackOff();

        }

    }


    /// <summary>
    /// Callable on its own; it only drives the sound manager and writes neither the preference nor
    /// the checkmark, which ToggleSoundTrack handles.
    /// </summary>
    public void SoundTrackOn()
    {
        soundManagerWoodenBlocks.SoundtrackOn();
        soundManagerWoodenBlocks.PlayFXSoundUiTap();
    }

    public void SoundTrackOff()
    {
        soundManagerWoodenBlocks.SoundtrackOff();
        soundManagerWoodenBlocks.PlayFXSoundUiTap();
    }


    /// <summary>
    /// Only the stored flag and its checkmark change here; this method tells the sound manager
    /// nothing beyond playing the tap.
    /// </summary>
    public void ToggleFxSounds()
    {
        if (PlayerPrefs.GetInt("play-fx-sounds") == 0)
        {
            PlayerPrefs.SetInt("play-fx-sounds", 1);
            checkMarkFxSounds.SetActive(true);
        }

        else
        {
            PlayerPrefs.SetInt("play-fx-sounds", 0);
            checkMarkFxSounds.SetActive(false);

        }

        soundManagerWoodenBlocks.PlayFXSoundUiTap();
    }

    /*---------------------------------------Languages-----------------------------------------------------------------------------------*/

    public void SetLanguageJapanisch()
    {
        // Every language setter runs the same steps: store the code, move the checkmark, color its
        // own label green (136, 255, 0) and the other eight white, then switch the language
        // manager and refresh the navigation texts. Adding a language needs a label field, a white
        // reset in every setter and a case in both switches.
        PlayerPrefs.SetString("play-language-choice", "jp");
        checkMarkLanguage.transform.position = languageJapan.transform.position;

        this.languageJapan.GetComponent<TextMeshProUGUI>().color = new Color32(136, 255, 0, 255);

        this.languageItalien.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageDeutsch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageEnglish.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageSpanisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageFranzoesisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageDaenisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageNiederlaendisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languagePortugal.GetComponent<TextMeshProUGUI>().color = Color.white;



        languageManager.SetLanguageJP();
        navigationManager.RefreshTexte();
        // The tap sound also plays when the startup check calls a setter, not only when the user
        // taps a label.
        soundManagerWoodenBlocks.PlayFXSoundUiTap();

    }
    /// <summary>
    /// Same steps as the other setters, storing "it", which CHeckUserLanguage maps back to this
    /// method.
    /// </summary>
    public void SetLanguageItalienisch()
    {
        PlayerPrefs.SetString("play-language-choice", "it");
        checkMarkLanguage.transform.position = languageItalien.transform.position;
        this.languageItalien.GetComponent<TextMeshProUGUI>().color = new Color32(136, 255, 0, 255);
        this.languageDeutsch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageEnglish.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageJapan.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageSpanisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageFranzoesisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageDaenisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageNiederlaendisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languagePortugal.GetComponent<TextMeshProUGUI>().color = Color.white;

        languageManager.SetLanguageIT();
        navigationManager.RefreshTexte();
        soundManagerWoodenBlocks.PlayFXSoundUiTap();
    }

    /// <summary>
    /// Also reached at startup for a stored "de" or a German device language.
    /// </summary>
    public void SetLanguageGerman()
    {
        PlayerPrefs.SetString("play-language-choice", "de");

        checkMarkLanguage.transform.position = languageDeutsch.transform.position;
        this.languageDeutsch.GetComponent<TextMeshProUGUI>().color = new Color32(136, 255, 0, 255);
        this.languageEnglish.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageJapan.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageSpanisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageFranzoesisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageDaenisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageNiederlaendisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languagePortugal.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageItalien.GetComponent<TextMeshProUGUI>().color = Color.white;

        languageManager.SetLanguageDE();
        navigationManager.RefreshTexte();
        soundManagerWoodenBlocks.PlayFXSoundUiTap();

    }


    /// <summary>
    /// Also the fallback of SetSystemLanguage for any device language without its own case.
    /// </summary>
    public void SetLanguageEnglish()
    {
        PlayerPrefs.SetString("play-language-choice", "en");
        checkMarkLanguage.transform.position = languageEnglish.transform.position;

        this.languageEnglish.GetComponent<TextMeshProUGUI>().color = new Color32(136, 255, 0, 255);

        this.languageDeutsch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageJapan.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageSpanisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageFranzoesisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageDaenisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageNiederlaendisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languagePortugal.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageItalien.GetComponent<TextMeshProUGUI>().color = Color.white;

        languageManager.SetLanguageEN();
        navigationManager.RefreshTexte();
        soundManagerWoodenBlocks.PlayFXSoundUiTap();
    }

    /// <summary>
    /// Same steps, storing "es" and highlighting the Spanisch label.
    /// </summary>
    public void SetLanguageSpanisch()
    {
        PlayerPrefs.SetString("play-language-choice", "es");
        checkMarkLanguage.transform.position = languageSpanisch.transform.position;

        this.languageSpanisch.GetComponent<TextMeshProUGUI>().color = new Color32(136, 255, 0, 255);

        this.languageEnglish.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageJapan.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageDeutsch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageFranzoesisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageDaenisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageNiederlaendisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languagePortugal.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageItalien.GetComponent<TextMeshProUGUI>().color = Color.white;

        languageManager.SetLanguageES();
        navigationManager.RefreshTexte();
        soundManagerWoodenBlocks.PlayFXSoundUiTap();
    }

    /// <summary>
    /// Same steps, storing "fr" and highlighting the Franzoesisch label.
    /// </summary>
    public void SetLanguageFranzoesisch()
    {
        PlayerPrefs.SetString("play-language-choice", "fr");
        checkMarkLanguage.transform.position = languageFranzoesisch.transform.position;

        this.languageFranzoesisch.GetComponent<TextMeshProUGUI>().color = new Color32(136, 255, 0, 255);

        this.languageEnglish.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageJapan.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageDeutsch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageSpanisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageDaenisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageNiederlaendisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languagePortugal.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageItalien.GetComponent<TextMeshProUGUI>().color = Color.white;

        languageManager.SetLanguageFR();
        navigationManager.RefreshTexte();
        soundManagerWoodenBlocks.PlayFXSoundUiTap();
    }

    public void SetLanguageDaenisch()
    {
        // The stored "dk" must match the case in CHeckUserLanguage exactly, or the choice is lost
        // and the device language is used on the next run.
        PlayerPrefs.SetString("play-language-choice", "dk");
        checkMarkLanguage.transform.position = languageDaenisch.transform.position;

        this.languageDaenisch.GetComponent<TextMeshProUGUI>().color = new Color32(136, 255, 0, 255);

        this.languageEnglish.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageJapan.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageDeutsch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageSpanisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageFranzoesisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageNiederlaendisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languagePortugal.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageItalien.GetComponent<TextMeshProUGUI>().color = Color.white;

        languageManager.SetLanguageDK();
        navigationManager.RefreshTexte();
        soundManagerWoodenBlocks.PlayFXSoundUiTap();
    }

    public void SetLanguageNiederlaendisch()
    {
        // Same steps, storing "nl" and highlighting the Niederlaendisch label.
        PlayerPrefs.SetString("play-language-choice", "nl");
        checkMarkLanguage.transform.position = languageNiederlaendisch.transform.position;

        this.languageNiederlaendisch.GetComponent<TextMeshProUGUI>().color = new Color32(136, 255, 0, 255);

        this.languageEnglish.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageJapan.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageDeutsch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageSpanisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageFranzoesisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageDaenisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languagePortugal.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageItalien.GetComponent<TextMeshProUGUI>().color = Color.white;

        languageManager.SetLanguageNL();
        navigationManager.RefreshTexte();
        soundManagerWoodenBlocks.PlayFXSoundUiTap();
    }

    public void SetLanguagePortugal()
    {
        // Same steps, storing "pt" and highlighting the Portugal label.
        PlayerPrefs.SetString("play-language-choice", "pt");
        checkMarkLanguage.transform.position = languagePortugal.transform.position;

        this.languagePortugal.GetComponent<TextMeshProUGUI>().color = new Color32(136, 255, 0, 255);

        this.languageEnglish.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageJapan.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageDeutsch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageSpanisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageFranzoesisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageDaenisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageNiederlaendisch.GetComponent<TextMeshProUGUI>().color = Color.white;
        this.languageItalien.GetComponent<TextMeshProUGUI>().color = Color.white;

        languageManager.SetLanguagePT();
        navigationManager.RefreshTexte();
        soundManagerWoodenBlocks.PlayFXSoundUiTap();
    }

    /// <summary>
    /// Opens a store page chosen by runtime platform: Android, iPhone, and the macOS editor or
    /// player together with the Windows player each get their own page; on any other platform
    /// nothing opens.
    /// </summary>
    public void GotoFullVersion()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            Application.OpenURL("https://store-referer.example/unbuild/appStoreReferergooglePlayStore.html");
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Application.OpenURL("https://store-referer.example/unbuild/appStoreRefererAppleAppStore.html");
        }

        if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            Application.OpenURL("https://store-referer.example/unbuild/appStoreRefererItchio.html");
        }
    }
}
