/*
 * Runs the game without a screen. Main reads the options and the command source, and Start adds
 * the input devices and loads the scene. Each line then goes to Run, which turns a command into
 * input device state or a direct call on the scene, and then advances the player loop by one
 * frame. The mouse and touchscreen devices live in static fields, so every command and later Start
 * calls use the same two devices. Show and its helpers print the visible texts and where the
 * blocks and test objects fall on screen.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The Unity player's part: loads the scene "game", runs the player loop on simulated time and
/// feeds it the commands read from standard input or a file, one a line.
/// Options: --language German, --platform Android, --prefs FILE, --seed N, then an optional command file.
/// </summary>
public static class Program
{
    /// <summary>
    /// Added once by Start and then kept, so a second Start reuses them instead of adding more
    /// devices.
    /// </summary>
    static Mouse mouse;
    static Touchscreen touchscreen;

    public static int Main(string[] args)
    {
        TextReader input = Console.In;
        for (int i = 0; i < args.Length; i++)
        {
            // Each option consumes the next argument through ++i. Any other argument is taken as
            // the command file, and a later one replaces an earlier one.
            if (args[i] == "--language") Application.systemLanguage = Enum.Parse<SystemLanguage>(args[++i], true);
            else if (args[i] == "--platform") Application.platform = Enum.Parse<RuntimePlatform>(args[++i], true);
            else if (args[i] == "--prefs") PlayerPrefs.path = args[++i];
            else if (args[i] == "--seed") UnityEngine.Random.InitState(int.Parse(args[++i]));
            else input = File.OpenText(args[i]);
        }
        Player.output = Console.Out;
        Start();
        string line;
        // Reading stops at the end of input or at a line that reads quit once trimmed.
        while ((line = input.ReadLine()) != null && line.Trim() != "quit")
        {
            // Commands from a file are echoed so each block of output can be matched to its line.
            if (input != Console.In) Console.WriteLine("> " + line);
            // Only parse, index and argument errors are reported with "? " and the loop goes on;
            // any other exception ends the program.
            try { Run(line); }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) { Console.WriteLine("? " + e.Message); }
        }
        return 0;
    }

    /// <summary>Plugs in the mouse and the touchscreen, loads the game scene and runs its first half second.</summary>
    public static void Start()
    {
        mouse ??= InputSystem.AddDevice<Mouse>();
        touchscreen ??= InputSystem.AddDevice<Touchscreen>();
        // Removes every connected gamepad, so a run always starts with none; "pad connect" adds
        // one.
        foreach (var pad in Gamepad.all.ToList()) InputSystem.RemoveDevice(pad);
        GameScene.Register();
        SceneManager.LoadScene("game");
        Player.Run(0.5f);
    }

    public static void Run(string line)
    {
        // Drops everything after '#' and splits on spaces, so a comment-only or blank line does
        // nothing.
        string[] w = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        GameScene scene = GameScene.Current;
        float F(int i) => Number(w[i]);
        // Uses the two numbers at i and i+1 when both are present, otherwise the current mouse
        // position: "tap 100 200" touches at 100, 200, while a bare "tap" touches where the mouse
        // last went.
        Vector2 At(int i) => w.Length > i + 1 ? new Vector2(F(i), F(i + 1)) : mouse.position.ReadValue();
        switch (w[0])
        {
            // wait and show return early, so only the other commands are followed by Player.Frame.
            case "wait": Player.Run(F(1)); return;
            case "show": Show(scene); return;
            case "press": Press(scene, w[1]); break;
            case "skybox":
                scene.skyboxChanger.GetComponent<Dropdown>().value = int.Parse(w[1]);
                scene.skyboxChanger.ChangeSkybox();
                break;
            case "touch": Touch(touchscreen.primaryTouch, w[1], new Vector2(F(2), F(3))); break;
            case "tap":
                Touch(touchscreen.primaryTouch, "down", At(1));
                Touch(touchscreen.primaryTouch, "up", At(1));
                break;
            case "tap2":
                Touch(touchscreen.touches[1], "down", At(1));
                Touch(touchscreen.touches[1], "up", At(1));
                break;
            case "mouse":
                MoveMouse(At(2));
                // The click count is set before the press, so the press already reads as a single
                // click.
                if (w[1] == "down") { mouse.clickCount.Set(1); mouse.leftButton.Set(1f); }
                if (w[1] == "up") mouse.leftButton.Set(0f);
                break;
            case "click":
            case "double-click":
                MoveMouse(At(1));
                // A double click sends two press-and-release pairs, with click counts 1 then 2.
                for (int n = 1; n <= (w[0] == "click" ? 1 : 2); n++)
                {
                    mouse.clickCount.Set(n);
                    mouse.leftButton.Set(1f);
                    mouse.leftButton.Set(0f);
                }
                break;
            case "middle-click":
                MoveMouse(At(1));
                mouse.middleButton.Set(1f);
                mouse.middleButton.Set(0f);
                break;
            case "back":
                mouse.rightButton.Set(1f);
                mouse.rightButton.Set(0f);
                break;
            case "scroll":
                // The scroll is set and then reset to zero, leaving one nonzero value for the
                // frame.
                mouse.scroll.Set(new Vector2(F(1), F(2)));
                mouse.scroll.Set(Vector2.zero);
                break;
            case "pad": Pad(w); break;
            case "key": UnityEngine.Input.PressKey(w[1]); break;
            case "fall":
                // Blocks are numbered from 1, so "fall 1" takes index 0. Only an active block
                // reports a collision with the floor.
                var block = scene.blockManager.blockStartReferences[int.Parse(w[1]) - 1];
                if (block.activeInHierarchy) Collision.Report(block, scene.basis);
                break;
            case "screen":
                Screen.width = int.Parse(w[1]);
                Screen.height = int.Parse(w[2]);
                break;
            default: throw new ArgumentException("unknown command: " + w[0]);
        }
        // One frame after every input command lets the player loop see the new device state.
        Player.Frame();
    }

    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    static void Press(GameScene scene, string name)
    {
        // The error lists every key of clicks, so a wrong name shows what press accepts.
        if (!scene.clicks.TryGetValue(name, out var click)) throw new ArgumentException("no button " + name + "; buttons: " + string.Join(" ", scene.clicks.Keys));
        scene.buttons.TryGetValue(name, out var button);
        // Only named buttons get this check; clicks entries without a button object run at once.
        if (button != null && !button.activeInHierarchy)
        {
            Console.WriteLine("(" + name + " is not shown)");
            return;
        }
        // Runs the click action first, then lets the button's gamepad navigation react to the
        // mouse click.
        click();
        if (button != null) button.GetComponent<GamePadButtonNavigation>().OnClickMouse();
    }

    static void MoveMouse(Vector2 to)
    {
        Vector2 from = mouse.position.ReadValue();
        mouse.position.Set(to);
        // The delta is the jump since the last position, then zero: a move from 100, 100 to 150,
        // 80 gives one delta of 50, -20.
        mouse.delta.Set(to - from);
        mouse.delta.Set(Vector2.zero);
    }

    static void Touch(UnityEngine.InputSystem.Controls.TouchControl touch, string phase, Vector2 at)
    {
        Vector2 from = touch.position.ReadValue();
        touch.position.Set(at);
        if (phase == "down") touch.press.Set(1f);
        // Only "move" writes a delta, and it resets to zero afterwards like the mouse does.
        if (phase == "move") { touch.delta.Set(at - from); touch.delta.Set(Vector2.zero); }
        if (phase == "up") touch.press.Set(0f);
    }

    static void Pad(string[] w)
    {
        if (w[1] == "connect") { InputSystem.AddDevice<Gamepad>(); return; }
        // Commands act on the first connected pad.
        var pad = Gamepad.all.FirstOrDefault() ?? throw new ArgumentException("no gamepad connected");
        var press = w[1] == "up" ? pad.dpad.up : w[1] == "down" ? pad.dpad.down : w[1] == "left" ? pad.dpad.left
            : w[1] == "right" ? pad.dpad.right : w[1] == "south" ? pad.buttonSouth : null;
        // The d-pad and south button are pulsed down and up; the sticks stay where they are set
        // until set again.
        if (press != null) { press.Set(1f); press.Set(0f); }
        else if (w[1] == "disconnect") InputSystem.RemoveDevice(pad);
        else if (w[1] == "stick") pad.leftStick.Set(new Vector2(Number(w[2]), Number(w[3])));
        else if (w[1] == "rstick") pad.rightStick.Set(new Vector2(Number(w[2]), Number(w[3])));
        else throw new ArgumentException("unknown pad command: " + w[1]);
    }

    /// <summary>Prints the screen: state, texts, previews, gamepad cursor, and where each block and object is.</summary>
    static void Show(GameScene scene)
    {
        var ui = scene.ui;
        var cam = Camera.main;
        // Level numbers are shown counting from 1, and the zoom and field of view are rounded to
        // two decimals.
        Console.WriteLine($"screen: {ui.navigationState}, level {scene.navigation.blockDataIndex + 1}, blocks removed {ui.blocks}, zoom {ui.zoomstufeUser:0.##}, field of view {cam.fieldOfView:0.##}, skybox {RenderSettings.skybox} turned {RenderSettings.skybox.GetFloat("_Rotation"):0.#}");
        // Lists every active object's non-empty text that is not hidden by a zero x scale on
        // itself or any ancestor.
        foreach (var text in Player.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<TextMeshProUGUI>()).Where(t => t != null && t.text != "" && Shown(t.transform)))
            Console.WriteLine($"  {text.name}: {text.text}");
        // The next two previews are shown only outside the home screen.
        if (!ui.home)
            Console.WriteLine($"preview: {ui.nextPreview.GetComponent<Image>().sprite} (size {ui.nextPreview.transform.localScale.x:0.##}), then {ui.nextNextPreview.GetComponent<Image>().sprite} (size {ui.nextNextPreview.transform.localScale.x:0.##})");
        if (scene.gamePad.cursorImage.activeSelf)
            Console.WriteLine($"gamepad cursor at {(Vector2)scene.gamePad.cursorImage.transform.position}, highlight on {scene.gamePad.currentButtonNavigation.name}");
        var blocks = scene.blockManager.blockStartReferences;
        for (int i = 0; i < blocks.Count; i++)
            if (blocks[i].activeInHierarchy) Console.WriteLine($"block #{i + 1}: id {blocks[i].GetComponent<BlockController>().blockID}, {Where(cam, blocks[i])}");
        foreach (var o in new[] { scene.flyToMe, scene.spinMe, scene.revMe, scene.reporter })
            Console.WriteLine($"{o.name}: {Where(cam, o)}");
    }

    /// <summary>
    /// Climbs to the root; a zero x scale anywhere on the way hides the text, and the root itself
    /// counts as shown.
    /// </summary>
    static bool Shown(Transform t) => t == null || t.localScale.x != 0 && Shown(t.parent);

    static string Where(Camera cam, GameObject o)
    {
        Vector3 p = cam.WorldToScreenPoint(o.transform.position);
        // A point behind the camera (z at or below 0) or outside the screen's pixel bounds counts
        // as off screen.
        if (p.z <= 0 || p.x < 0 || p.y < 0 || p.x > Screen.width || p.y > Screen.height) return "off screen";
        // Seen only when a ray from the camera through the point hits this object first. When
        // nothing is hit, the null collider prints an empty name after "hidden behind".
        bool seen = Physics.Raycast(cam.ScreenPointToRay(p), out var hit) && hit.collider.gameObject == o;
        return $"at {p.x:0} {p.y:0}" + (seen ? "" : " (hidden behind " + hit.collider?.name + ")");
    }
}
