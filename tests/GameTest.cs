using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example's game scene on a fresh PlayerPrefs file, as a new run of the
/// program, and drives it with the example's commands.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly string prefs = Path.Combine(Path.GetTempPath(), "woodenblocks-" + Guid.NewGuid() + ".txt");
    protected StringWriter log;

    protected GameScene scene => GameScene.Current;
    protected BlockManager blockManager => scene.blockManager;
    protected UiManagerWoodenBlocks ui => scene.ui;

    protected GameTest()
    {
        PlayerPrefs.path = prefs;
        Application.systemLanguage = SystemLanguage.English;
        Application.platform = RuntimePlatform.LinuxPlayer;
        Screen.width = 1280;
        Screen.height = 720;
        UnityEngine.Random.InitState(7);
        Player.errors.Clear();
    }

    /// <summary>Starts the program again on the same PlayerPrefs file; a new run has full volume.</summary>
    protected void Run()
    {
        AudioListener.volume = 1;
        Player.output = log = new StringWriter();
        Program.Start();
    }

    protected static void Do(params string[] commands)
    {
        foreach (var command in commands) Program.Run(command);
    }

    /// <summary>The object's screen position, moved by dx and dy pixels, as the commands take it.</summary>
    protected static string At(GameObject o, float dx = 0, float dy = 0)
    {
        Vector3 p = Camera.main.WorldToScreenPoint(o.transform.position);
        return string.Format(CultureInfo.InvariantCulture, "{0:0} {1:0}", p.x + dx, p.y + dy);
    }

    protected static bool Visible(GameObject o)
    {
        Vector3 p = Camera.main.WorldToScreenPoint(o.transform.position);
        return p.z > 0 && Physics.Raycast(Camera.main.ScreenPointToRay(p), out var hit) && hit.collider.gameObject == o;
    }

    protected void StartRound() => Do("press PLAY", "press pause", "wait 1.1");

    protected GameObject[] Blocks(Func<int, bool> id) =>
        blockManager.blockStartReferences.Where(b => b.activeSelf && id(b.GetComponent<BlockController>().blockID)).ToArray();

    /// <summary>A block of the previewed type in sight, turning the camera with a mouse drag until one is.</summary>
    protected GameObject Previewed()
    {
        for (int turn = 0; turn < 12; turn++)
        {
            var block = Blocks(id => id == blockManager.currentSpriteIndex).FirstOrDefault(Visible);
            if (block != null) return block;
            Do("mouse down 20 700", "mouse move 80 700", "wait 1", "mouse up");
        }
        throw new Exception("no block of type " + blockManager.currentSpriteIndex + " in sight");
    }

    protected void RemovePreviewed() => Do("tap " + At(Previewed()), "wait 1.1");

    protected static Color Gold => new Color32(255, 203, 0, 255);

    public void Dispose()
    {
        File.Delete(prefs);
        Assert.Empty(Player.errors);
    }
}
