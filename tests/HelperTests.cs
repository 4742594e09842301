/*
 * Starts a fresh run for each case, drives it with commands through Do, then checks scene state,
 * render settings and the captured log. The last case follows a scene reload by reading the scene
 * property again, which resolves to GameScene.Current.
 */
using UnityEngine;
using Xunit;

/// <summary>Skybox, effects, level capture and the small helpers.</summary>
public class HelperTests : GameTest
{
    [Fact]
    public void TheDropdownPicksTheSkyboxAndTheToggleTurnsIt()
    {
        Run();
        Do("skybox 2");
        Assert.Same(scene.skyboxChanger.Skyboxes[2], RenderSettings.skybox);
        // The first press turns rotation on, and one second later the value must have moved; the
        // second press turns it off, so another second must leave the value unchanged.
        Do("press skybox-rotation", "wait 1");
        float rotation = RenderSettings.skybox.GetFloat("_Rotation");
        Assert.True(rotation > 0);
        Do("press skybox-rotation", "wait 1");
        Assert.Equal(rotation, RenderSettings.skybox.GetFloat("_Rotation"));
        Do("skybox 0");
        Assert.Equal(0, RenderSettings.skybox.GetFloat("_Rotation"));
    }

    [Fact]
    public void AnEffectStopsOnceItsDurationHasPassedAfterItWasEnabled()
    {
        Run();
        StartRound();
        // Falling ends the round and plays the flash; one second later the flash must have stopped
        // on its own.
        Do("fall 1");
        var flash = scene.flash.GetComponent<ParticleSystem>();
        Assert.True(flash.isPlaying);
        Do("wait 1");
        Assert.False(flash.isPlaying);
    }

    [Fact]
    public void TheLevelCaptureLogsTheBlocksAsCreateWorldReadsThem()
    {
        Run();
        var level = scene.navigation.blockDatas[15];
        string output = log.ToString();
        // The block count 7 must stand on its own log line, with carriage returns dropped so
        // either line ending matches; each serialized field is followed by a '#'.
        Assert.Contains("[log] 7\n", output.Replace("\r", ""));
        Assert.Contains("[log] " + level.serializedPositions + "#", output);
        Assert.Contains("[log] " + level.serializedRotations + "#", output);
        Assert.Contains("[log] " + level.serializedBlockIds + "#", output);
    }

    [Fact]
    public void SmallHelpersConfineTheCursorReportClicksLoadTheGameAndMute()
    {
        PlayerPrefs.SetInt("soundToggle", 0);
        PlayerPrefs.SetInt("ersterRunSoundDone", 1);
        Run();
        Assert.Equal(0, AudioListener.volume);
        Do("press home-sound-on");
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("soundToggle"));

        Cursor.lockState = CursorLockMode.None;
        Do("wait 0.1");
        Assert.Equal(CursorLockMode.Confined, Cursor.lockState);

        Do("click " + At(scene.reporter));
        Assert.Contains("[log] OnMouseDown in [Reporter]", log.ToString());

        var before = scene;
        // Pressing a reloads the game, so scene must then resolve to a new object.
        Do("key a", "wait 0.1");
        Assert.NotSame(before, scene);
        Assert.Contains("[scene] game", log.ToString());
        Do("mouse down " + At(scene.spinMe), "mouse move " + At(scene.spinMe, 40, 0), "mouse up");
        Assert.Equal(320, scene.spinMe.transform.localEulerAngles.y, 1);
    }
}
