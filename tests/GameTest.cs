using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example's game scene on a fresh PlayerPrefs file and drives it with the
/// example's commands.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string prefs = Path.Combine(Path.GetTempPath(), "woodenblocks-" + Guid.NewGuid() + ".txt");

    protected GameScene scene => GameScene.Current;

    protected GameTest(SystemLanguage language = SystemLanguage.English)
    {
        PlayerPrefs.path = prefs;
        Application.systemLanguage = language;
        Player.errors.Clear();
        Program.Start();
    }

    protected static void Do(params string[] commands)
    {
        foreach (var command in commands) Program.Run(command);
    }

    public void Dispose()
    {
        File.Delete(prefs);
        Assert.Empty(Player.errors);
    }
}
