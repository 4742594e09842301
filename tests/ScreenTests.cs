/*
 * Checks the help screen, sound, preferences, store links and language choice, using a second Run
 * on the same PlayerPrefs file to show what a later start keeps. Soundtrack is the first
 * AudioSource on the sound object, and Taps counts the tap sound lines in the captured log, which
 * shows whether effect sounds are on.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The help screen, sound, preferences and languages.</summary>
public class ScreenTests : GameTest
{
    AudioSource Soundtrack => scene.sound.GetComponents<AudioSource>()[0];
    int Taps => Regex.Matches(log.ToString(), @"\[sound\] tap").Count;

    [Fact]
    public void InfoShowsTheHelpWithARandomBlockPictureAndCloseHidesIt()
    {
        Run();
        Do("press info");
        Assert.Equal(1, ui.infoScreenTimeline.played);
        // The help picture must be one of the first ten preview sprites of the first set.
        Assert.Contains(ui.infoBrickPreview.sprite, ui.previewSpriteSets[0].previewSprites.Take(10));
        Do("press close-info");
        Assert.Equal(1, ui.hideInfoScreenTimeline.played);
    }

    [Fact]
    public void SoundOffMutesEverythingSwapsTheIconAndIsKept()
    {
        Run();
        Assert.True(Soundtrack.isPlaying);
        Assert.Equal(1, AudioListener.volume);
        Do("press sound");
        Assert.Equal(0, AudioListener.volume);
        Assert.Same(ui.soundOffSprite, ui.soundToggleImage.sprite);

        // Run sets full volume before starting, so the muted start shows the stored toggle
        // overriding it.
        Run();
        Assert.Equal(0, AudioListener.volume);
        Assert.Same(ui.soundOffSprite, ui.soundToggleImage.sprite);
        Do("press sound");
        Assert.Equal(1, AudioListener.volume);
        Assert.Same(ui.soundOnSprite, ui.soundToggleImage.sprite);
    }

    [Fact]
    public void PreferencesPauseTheBlocksAndTheirTogglesAreKept()
    {
        Run();
        Do("press preferences");
        Assert.True(blockManager.paused);
        Do("press close-preferences");
        Assert.False(blockManager.paused);
        // PLAY opens the round paused, so closing preferences there must leave it paused.
        Do("press PLAY", "press preferences", "press close-preferences");
        Assert.True(blockManager.paused);

        Do("press grafik", "press soundtrack");
        Assert.False(scene.preferences.checkMarkGrafik.activeSelf);
        Assert.False(scene.preferences.volumevolumeHolder.activeSelf);
        Assert.False(scene.preferences.checkMarkSoundtrack.activeSelf);
        Assert.False(Soundtrack.isPlaying);
        // With effect sounds off, the HOME press adds no tap line to the log.
        int taps = Taps;
        Do("press fx-sounds", "press HOME");
        Assert.False(scene.preferences.checkMarkFxSounds.activeSelf);
        Assert.Equal(taps, Taps);
        Assert.Matches(@"^FPS: \d+$", scene.preferences._fpsText.text);

        Run();
        Assert.False(scene.preferences.checkMarkGrafik.activeSelf);
        Assert.False(scene.preferences.volumevolumeHolder.activeSelf);
        Assert.False(scene.preferences.checkMarkSoundtrack.activeSelf);
        Assert.False(scene.preferences.checkMarkFxSounds.activeSelf);
        Assert.False(Soundtrack.isPlaying);
        Do("press soundtrack", "press fx-sounds");
        Assert.True(Soundtrack.isPlaying);
        Assert.True(scene.preferences.checkMarkFxSounds.activeSelf);
        // After both are turned back on, one press of info adds exactly one tap line.
        taps = Taps;
        Do("press info");
        Assert.Equal(taps + 1, Taps);
    }

    [Fact]
    public void TheFullVersionButtonOpensTheStorePageOfThePlatform()
    {
        Run();
        Application.openedURLs.Clear();
        // The first press, on the Linux player, opens nothing, so only the Android and Windows
        // presses are recorded, in that order.
        Do("press full-version");
        Application.platform = RuntimePlatform.Android;
        Do("press full-version");
        Application.platform = RuntimePlatform.WindowsPlayer;
        Do("press full-version");
        Assert.Equal(2, Application.openedURLs.Count);
        Assert.EndsWith("googlePlayStore.html", Application.openedURLs[0]);
        Assert.EndsWith("Itchio.html", Application.openedURLs[1]);
    }

    [Fact]
    public void APickedLanguageIsKeptForTheNextStartOverTheDeviceLanguage()
    {
        // With no stored choice, the German device language picks German and stores de.
        Application.systemLanguage = SystemLanguage.German;
        Run();
        Assert.Equal("Einstellungen", scene.languageManager.pref_name.text);
        Assert.Equal("de", PlayerPrefs.GetString("play-language-choice"));

        // The Japanese choice outlives the restart over the German device language and switches
        // font, size and which hint texts show; picking Italian changes names, font and size at
        // once, without a restart.
        Do("press languageJapan");
        Run();
        var texts = scene.languageManager;
        Assert.Equal("寺院", scene.navigation.aktiverPreview.nameText.text);
        Assert.Same(texts.japanFont, texts.help_text_1.font);
        Assert.Equal(56, texts.help_text_1.fontSize);
        Assert.True(texts.hinweis_japanisch.gameObject.activeSelf);
        Assert.False(texts.game_taskText1.gameObject.activeSelf);
        Assert.Equal("エッフェル塔", scene.navigation.blockDatas[10].name);
        Assert.Equal("高架橋", scene.navigation.blockDatas[12].name);

        Do("press languageItalien");
        Assert.Equal("Torre Eiffel", scene.navigation.blockDatas[10].name);
        Assert.Same(texts.romanFont, texts.help_text_1.font);
        Assert.Equal(46, texts.help_text_1.fontSize);
        Assert.True(texts.game_taskText1.gameObject.activeSelf);
    }

    [Fact]
    public void AnUnknownDeviceLanguageFallsBackToEnglish()
    {
        // Swedish falls back to English, and en is stored as the choice.
        Application.systemLanguage = SystemLanguage.Swedish;
        Run();
        Assert.Equal("Settings", scene.languageManager.pref_name.text);
        Assert.Equal("en", PlayerPrefs.GetString("play-language-choice"));
    }
}
