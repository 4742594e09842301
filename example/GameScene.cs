/*
 * Builds the whole "game" scene in code: it creates each manager as a component on its own object,
 * wires their references to one another, and hands each of them to the others that need it.
 * Explicit fields are set first. Fill then fills whatever public Unity-object fields are still
 * empty with named children or bare assets, so any field a later line reads must either be set by
 * hand or be of a type Fill knows. The constructor also builds the input action maps, links the
 * gamepad buttons for each UI state, and fills clicks. Program reads Current, clicks and buttons
 * to drive and print the game.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The scene "game", built in code as the Unity scene holds it: the managers and their UI, the
/// level data, the block prefabs, the camera rig, the effects and the small helpers. Art is blank:
/// named sprites, materials and clips.
/// </summary>
public class GameScene
{
    /// <summary>
    /// Set by the factory in Register each time it is invoked, so it holds the most recently built
    /// scene; Program reads it at the start of every command.
    /// </summary>
    public static GameScene Current;
    /// <summary>
    /// Built on the first construction only and handed to every later instance, so all loads share
    /// one action map.
    /// </summary>
    static InputActionMap mouseMap;

    public BlockManager blockManager;
    public UiManagerWoodenBlocks ui;
    public NavigationManager navigation;
    public LanguageManager languageManager;
    public UiManagerPreferences preferences;
    public SoundManagerWoodenBlocks sound;
    public SoundManagerHome soundHome;
    public InputManagerGamePad gamePad;
    public InputManagerTouchscreen touchscreen;
    public PointClick pointClick;
    public CameraRig cameraRig;
    public SkyboxChanger skyboxChanger;
    public SkyboxRotator skyboxRotator;
    /// <summary>
    /// basis is the floor the blocks land on, poof and flash are the effects under the world
    /// object, and the last four are boxes that Program's show command reports on.
    /// </summary>
    public GameObject basis, poof, flash, flyToMe, spinMe, revMe, reporter;
    /// <summary>
    /// Keyed by the ids from the button loop in the constructor; Link, the gamepad wiring and
    /// Program's press command all look buttons up here, so a missing id throws
    /// KeyNotFoundException.
    /// </summary>
    public readonly Dictionary<string, GameObject> buttons = new Dictionary<string, GameObject>();
    /// <summary>What a mouse click on each button of the scene does.</summary>
    public readonly Dictionary<string, Action> clicks = new Dictionary<string, Action>();

    /// <summary>
    /// The factory builds a fresh GameScene and stores it in Current, so Current always follows the
    /// newest build.
    /// </summary>
    public static void Register() => SceneManager.Register("game", () => Current = new GameScene());

    /// <summary>
    /// Order matters here: the managers come first so later lines can hand them around, hand-set
    /// fields come before each Fill so Fill leaves them alone, and the buttons exist before Link
    /// and the gamepad wiring read them.
    /// </summary>
    GameScene()
    {
        sound = new GameObject("Sound").AddComponent<SoundManagerWoodenBlocks>();
        Audio(sound.gameObject, "soundtrack");
        Audio(sound.gameObject, "tap");
        ui = new GameObject("UiManager").AddComponent<UiManagerWoodenBlocks>();
        preferences = new GameObject("Preferences").AddComponent<UiManagerPreferences>();
        languageManager = new GameObject("LanguageManager").AddComponent<LanguageManager>();
        blockManager = new GameObject("BlockManager").AddComponent<BlockManager>();
        navigation = new GameObject("NavigationManager").AddComponent<NavigationManager>();
        // Created for its side effects only; no field keeps it.
        new GameObject("BlockManagerEditor").AddComponent<BlockManagerEditor>();
        gamePad = new GameObject("InputManagerGamePad").AddComponent<InputManagerGamePad>();
        touchscreen = new GameObject("InputManagerTouchscreen").AddComponent<InputManagerTouchscreen>();

        var world = new GameObject("world");
        poof = Effect("poof", world);
        flash = Effect("flash", world);
        // The box is centred at y -0.5 with height 1, so its top face lies at y 0, with 30 by 30
        // units of floor.
        basis = Box("basis", new Vector3(0, -0.5f, 0), new Vector3(30, 1, 30));
        // Kinematic, so physics never moves the floor while the falling blocks' Rigidbodies rest
        // on it; Program's fall command reports collisions against this object.
        basis.AddComponent<Rigidbody>().isKinematic = true;
        var logo = new GameObject("Logo3D");
        // Spins the logo at 10 degrees per second through Rotation.Update.
        logo.AddComponent<Rotation>().speed = 10;

        // The camera rig on its mount: Orbit Center turns, POV holds the main camera at arm's length.
        var mount = new GameObject("CameraMount");
        // Lifts the orbit centre 2 units above the floor.
        mount.transform.position = new Vector3(0, 2, 0);
        var rig = Child(mount, "CameraRig");
        var orbit = Child(rig, "Orbit Center");
        var pov = Child(orbit, "POV");
        pov.tag = "MainCamera";
        // POV sits 15 units along the orbit's local z axis and is turned 180 degrees about y, so
        // the camera's forward axis points back at the orbit centre from 15 units away.
        pov.transform.localPosition = new Vector3(0, 0, 15);
        pov.transform.localRotation = Quaternion.Euler(0, 180, 0);
        var cam = pov.AddComponent<Camera>();
        // Turning Orbit Center carries POV around the mount at 10 degrees per second; blockManager
        // gets this same component as cameraRotation.
        var cameraRotation = orbit.AddComponent<Rotation>();
        cameraRotation.speed = 10;
        // The mouse actions are a project asset, shared by every load of the scene.
        if (mouseMap == null)
        {
            mouseMap = new InputActionMap("Mouse");
            mouseMap.AddAction("Click", InputActionType.Button, "<Mouse>/leftButton");
            mouseMap.AddAction("Drag", InputActionType.Value, "<Mouse>/delta");
            mouseMap.AddAction("Back", InputActionType.Button, "<Mouse>/rightButton");
        }
        var rigInput = rig.AddComponent<PlayerInput>();
        // C# events rather than the default messages, so subscribers of this PlayerInput hear the
        // mouse actions through events.
        rigInput.notificationBehavior = PlayerNotifications.InvokeCSharpEvents;
        rigInput.currentActionMap = mouseMap;
        cameraRig = rig.AddComponent<CameraRig>();
        // flightCurve and backCurve run linearly from 0 to 1, while bounceCurve rises to 1 at the
        // halfway point and falls back to 0 at the end.
        cameraRig.flightCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
        cameraRig.backCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
        cameraRig.bounceCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0));
        pointClick = rig.AddComponent<PointClick>();
        pointClick.blockManager = blockManager;

        // Ten block prefabs, kept out of the scene under an inactive holder.
        var prefabHolder = new GameObject("Prefabs");
        // Deactivating the holder deactivates every prefab under it, so the templates neither
        // update nor collide.
        prefabHolder.SetActive(false);
        var gameOverMat = new Material { name = "gameover" };
        var materials = new List<Material>();
        // Ids run from 1 to 10 in order, so prefabs[id - 1] is the block with that blockID and
        // materials[id - 1] is named "wood" plus that id.
        for (int id = 1; id <= 10; id++)
        {
            // Each block's collider is 3 by 1 by 1 units, and it starts at the origin of the
            // inactive holder.
            var block = Box("block" + id, Vector3.zero, new Vector3(3, 1, 1));
            block.transform.parent = prefabHolder.transform;
            block.tag = "block";
            block.AddComponent<Rigidbody>();
            var controller = block.AddComponent<BlockController>();
            controller.blockID = id;
            // All ten blocks share one game-over material.
            controller.gameOverMat = gameOverMat;
            controller.meshRenderers.Add(block.AddComponent<MeshRenderer>());
            blockManager.prefabs.Add(block);
            // Ten wood materials, one per block id, later handed to every level in the loop below.
            materials.Add(new Material { name = "wood" + id });
        }

        blockManager.uiManager = ui;
        blockManager.world = world;
        blockManager.followCam = cam;
        blockManager.cameraRotation = cameraRotation;
        blockManager.poofSystem = poof;
        blockManager.BlitzSystem = flash;
        blockManager.Logo3D = logo;
        // Tells BlockManager to take its input from the Input System actions.
        blockManager.useInputSystem = true;

        // The level browser with its two cards and the level data.
        navigation.soundManager = sound;
        navigation.languageManager = languageManager;
        navigation.uiManager = ui;
        navigation.blockManager = blockManager;
        navigation.previewTemplate1 = Card("previewCard1");
        navigation.previewTemplate2 = Card("previewCard2");
        // Reads levels.json from the application's base directory. IncludeFields is needed because
        // System.Text.Json skips public fields by default, so BlockConstructData's fields would
        // otherwise stay at their defaults. A missing file throws, and no scene gets built.
        navigation.blockDatas = JsonSerializer.Deserialize<List<BlockConstructData>>(
            File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "levels.json")), new JsonSerializerOptions { IncludeFields = true });
        // Every level gets the same list instance, so a change to it shows in all levels.
        foreach (var level in navigation.blockDatas) level.materialMapping = materials;
        navigation.wahsinnsErscheinung = Child(navigation.gameObject, "wahsinnsErscheinung");
        // Created hidden, so it stays out of view until code activates it.
        navigation.wahsinnsErscheinung.SetActive(false);
        // Runs after the hand-set fields and the two cards, so Fill skips those and fills only
        // what is left.
        Fill(navigation);

        // Buttons that the gamepad can highlight, each named by its id.
        foreach (var id in new[] { "info", "sound", "preferences", "PLAY", "HOME", "previewLeft", "previewRight", "pause", "joker", "replay", "close-info", "close-preferences" })
        {
            // Every button is a child of the UI object with an Image, so Fill(ui) later sees these
            // names as already used only if they are fields it skips; the navigation component
            // gets the same id and the same four managers.
            var button = Child(ui.gameObject, id);
            button.AddComponent<Image>();
            var navi = button.AddComponent<GamePadButtonNavigation>();
            navi.id = id;
            navi.uiManager = ui;
            navi.uiManagerPreferences = preferences;
            navi.navigationManager = navigation;
            navi.inputManagerGamePad = gamePad;
            buttons[id] = button;
        }
        // The arguments are state, button, then the targets for up, down, left and right. On the
        // home screen, info, sound and preferences form a top row above previewLeft, PLAY and
        // previewRight; for example, down from info goes to previewLeft and right from PLAY goes
        // to previewRight.
        Link("Home", "info", null, "previewLeft", null, "sound");
        Link("Home", "sound", null, "PLAY", "info", "preferences");
        Link("Home", "preferences", null, "previewRight", "sound", null);
        Link("Home", "previewLeft", "info", null, null, "PLAY");
        Link("Home", "PLAY", "sound", null, "previewLeft", "previewRight");
        Link("Home", "previewRight", "preferences", null, "PLAY", null);
        // The pause screen: HOME, replay, pause and joker form a left-to-right row, and
        // preferences sits above pause and joker.
        Link("Pause", "HOME", null, null, null, "replay");
        Link("Pause", "replay", null, null, "HOME", "pause");
        Link("Pause", "pause", "preferences", null, "replay", "joker");
        Link("Pause", "joker", "preferences", null, "pause", null);
        Link("Pause", "preferences", null, "pause", null, null);
        // During play only pause, joker and preferences are linked, with the same layout as their
        // pause-screen entries.
        Link("Game", "pause", "preferences", null, null, "joker");
        Link("Game", "joker", "preferences", null, "pause", null);
        Link("Game", "preferences", null, "pause", null, null);
        // The game-over and Wahnsinn screens share one two-button row: replay on the left, HOME on
        // the right.
        foreach (var state in new[] { "Gameover", "Wahnsinn" })
        {
            Link(state, "replay", null, null, null, "HOME");
            Link(state, "HOME", null, null, "replay", null);
        }

        ui.languageManager = languageManager;
        ui.navigationManager = navigation;
        ui.blockManager = blockManager;
        ui.soundManager = sound;
        // The PLAY button, from the dictionary, doubles as the UI's start button.
        ui.startButton = buttons["PLAY"];
        ui.nextPreview = Child(ui.gameObject, "nextPreview");
        ui.nextPreview.AddComponent<Image>();
        ui.nextNextPreview = Child(ui.gameObject, "nextNextPreview");
        ui.nextNextPreview.AddComponent<Image>();
        // Text returns the TextMeshProUGUI component, so .gameObject stores its object;
        // languageManager later reads the component back through GetComponent.
        ui.recordText = Text(ui.gameObject, "recordText").gameObject;
        ui.recordTextPause = Text(ui.gameObject, "recordTextPause").gameObject;
        var sprites = new PreviewSpriteSetData { previewSprites = new List<Sprite>() };
        // Adds brick1 to brick10 at indices 0 to 9, then no-next-brick at index 10.
        for (int i = 1; i <= 10; i++) sprites.previewSprites.Add(new Sprite { name = "brick" + i });
        sprites.previewSprites.Add(new Sprite { name = "no-next-brick" });
        // Only one sprite set is added.
        ui.previewSpriteSets.Add(sprites);
        Fill(ui);
        // These lines read soundToggleImage, soundOnSprite, playImage and playSprite, which
        // nothing sets by hand, so they must stay after Fill(ui).
        ui.soundToggleImage.sprite = ui.soundOnSprite;
        ui.playImage.sprite = ui.playSprite;

        // These come from the cards built by Card and the record texts created above, so this
        // block needs the navigation and UI wiring finished first.
        languageManager.preview_1_name = navigation.previewTemplate1.nameText;
        languageManager.preview_2_name = navigation.previewTemplate2.nameText;
        languageManager.preview_1_need_more_stars = navigation.previewTemplate1.moreStarsText.GetComponent<TextMeshProUGUI>();
        languageManager.preview_2_need_more_stars = navigation.previewTemplate2.moreStarsText.GetComponent<TextMeshProUGUI>();
        languageManager.rekord_text_pause = ui.recordTextPause.GetComponent<TextMeshProUGUI>();
        languageManager.rekord_result_text_game_over = ui.recordText.GetComponent<TextMeshProUGUI>();
        Fill(languageManager);

        preferences.navigationManager = navigation;
        preferences.languageManager = languageManager;
        preferences.blockManager = blockManager;
        preferences.soundManagerWoodenBlocks = sound;
        // Gives each public GameObject field of UiManagerPreferences whose name starts with
        // "language" a child of the same name that carries a TextMeshProUGUI. Since these fields
        // are then set, Fill(preferences) below leaves them alone instead of making plain empty
        // objects.
        foreach (var f in typeof(UiManagerPreferences).GetFields().Where(f => f.Name.StartsWith("language") && f.FieldType == typeof(GameObject)))
            f.SetValue(preferences, Text(preferences.gameObject, f.Name).gameObject);
        Fill(preferences);

        // The gamepad: a PlayerInput that sends its actions as messages to InputManagerGamePad.
        var padMap = new InputActionMap("Gamepad");
        padMap.AddAction("PointerMove", InputActionType.Value, "<Gamepad>/leftStick");
        padMap.AddAction("Click", InputActionType.Button, "<Gamepad>/buttonSouth");
        padMap.AddAction("RotateZoom", InputActionType.Value, "<Gamepad>/rightStick");
        foreach (var direction in new[] { "Up", "Down", "Left", "Right" })
            padMap.AddAction("ButtonNavigation" + direction, InputActionType.Button, "<Gamepad>/dpad/" + direction.ToLower());
        gamePad.gameObject.AddComponent<PlayerInput>().currentActionMap = padMap;
        gamePad.blockManager = blockManager;
        gamePad.uiManager = ui;
        gamePad.cursorSpeed = 10;
        gamePad.rotationSpeed = 30;
        gamePad.zoomSpeed = 40;
        gamePad.cursorImage = Child(gamePad.gameObject, "cursor");
        // The cursor starts at the screen centre as read now, using integer division: at 1081 by
        // 721 it sits at 540, 360. A later change of Screen size does not move it.
        gamePad.cursorImage.AddComponent<RectTransform>().position = new Vector3(Screen.width / 2, Screen.height / 2, 0);
        gamePad.cursorImage.AddComponent<Image>();
        gamePad.gamepadIcon = Child(gamePad.gameObject, "gamepadIcon");
        gamePad.uiCanvas = gamePad.gameObject.AddComponent<Canvas>();
        // All twelve buttons the gamepad can highlight.
        gamePad.naviButtons = buttons.Values.ToList();
        // Highlight colour: full red, 0.8 green, no blue, opaque.
        gamePad.buttonHighlightColor = new Color(1, 0.8f, 0, 1);
        // Highlighting starts on PLAY.
        gamePad.currentButtonNavigation = buttons["PLAY"];
        gamePad.pauseButton = buttons["pause"];
        gamePad.playButton = buttons["PLAY"];
        gamePad.infoCloseButton = buttons["close-info"];
        gamePad.preferencesCloseButton = buttons["close-preferences"];
        gamePad.replayButton = buttons["replay"];
        gamePad.homeButton = buttons["HOME"];

        // The touchscreen manager's public handlers, joined as the scene's PlayerInput events join
        // them: mouse wheel, a second finger's tap and the middle mouse button.
        touchscreen.blockManager = blockManager;
        var touchMap = new InputActionMap("Touch extras");
        touchMap.AddAction("RotateZoom", InputActionType.Value, "<Mouse>/scroll").performed += touchscreen.RotateZoom;
        // touch1 is the second finger (index 1), the one Program's tap2 command drives; the
        // primary touch is left to other actions.
        touchMap.AddAction("Remove", InputActionType.Button, "<Touchscreen>/touch1/press").performed += touchscreen.Remove;
        touchMap.AddAction("RemoveDebugMaus", InputActionType.Button, "<Mouse>/middleButton").performed += touchscreen.RemoveDebugMaus;
        var touchInput = touchscreen.gameObject.AddComponent<PlayerInput>();
        touchInput.notificationBehavior = PlayerNotifications.InvokeCSharpEvents;
        touchInput.currentActionMap = touchMap;

        // Objects to fly to, spin and click.
        flyToMe = Box("FlyToMe", new Vector3(-8, 1, 0), new Vector3(2, 2, 2));
        var fly = flyToMe.AddComponent<FlyToMe>();
        fly.cameraRig = cameraRig;
        // FlyToMe gets an arm length of 6 units for the camera rig.
        fly.armLength = 6;
        spinMe = Box("SpinMe", new Vector3(8, 1, 0), new Vector3(2, 2, 2));
        spinMe.AddComponent<SpinMe>().cameraRig = cameraRig;
        revMe = Box("RevMe", new Vector3(8, 4, 0), new Vector3(2, 2, 2));
        revMe.AddComponent<Rigidbody>();
        Audio(revMe, "clink");
        // Takes the clip of the AudioSource that Audio added just above, so the Audio call must
        // come first.
        revMe.AddComponent<RevMe>().clink = revMe.GetComponent<AudioSource>().clip;
        reporter = Box("Reporter", new Vector3(-8, 4, 0), new Vector3(2, 2, 2));
        reporter.AddComponent<MouseDownReporter>();

        var skybox = new GameObject("Skybox");
        // Program's skybox command sets this Dropdown's value before calling ChangeSkybox.
        skybox.AddComponent<Dropdown>();
        skyboxChanger = skybox.AddComponent<SkyboxChanger>();
        skyboxChanger.Skyboxes = new[] { new Material { name = "skybox-day" }, new Material { name = "skybox-dusk" }, new Material { name = "skybox-night" } };
        // Starts with the first of the three skyboxes, the one named skybox-day.
        RenderSettings.skybox = skyboxChanger.Skyboxes[0];
        skyboxRotator = skybox.AddComponent<SkyboxRotator>();
        new GameObject("LockCursor").AddComponent<LockCursor>();
        new GameObject("Play").AddComponent<Play>();
        soundHome = new GameObject("SoundHome").AddComponent<SoundManagerHome>();
        Audio(soundHome.gameObject, "home-music");

        // Program's press command looks names up here. Keys from grafik onward have no entry in
        // buttons, so press runs them without the visibility check or the gamepad click.
        clicks["info"] = ui.ShowInfoScreen;
        clicks["sound"] = ui.ToggleSound;
        clicks["preferences"] = preferences.ShowPreferences;
        clicks["PLAY"] = ui.StartTransitionToGame;
        clicks["HOME"] = ui.StartTransitionToHome;
        clicks["previewLeft"] = navigation.PreviewLeft;
        clicks["previewRight"] = navigation.PreviewRight;
        clicks["pause"] = ui.TogglePlayPause;
        clicks["joker"] = ui.RefreshBrick;
        clicks["replay"] = ui.RestartGame;
        clicks["close-info"] = ui.HideInfoScreen;
        clicks["close-preferences"] = preferences.HidePreferences;
        clicks["grafik"] = preferences.ToggleGrafik;
        clicks["soundtrack"] = preferences.ToggleSoundTrack;
        clicks["fx-sounds"] = preferences.ToggleFxSounds;
        clicks["full-version"] = preferences.GotoFullVersion;
        clicks["languageDeutsch"] = preferences.SetLanguageGerman;
        clicks["languageEnglish"] = preferences.SetLanguageEnglish;
        clicks["languageSpanisch"] = preferences.SetLanguageSpanisch;
        clicks["languageFranzoesisch"] = preferences.SetLanguageFranzoesisch;
        clicks["languageDaenisch"] = preferences.SetLanguageDaenisch;
        clicks["languageNiederlaendisch"] = preferences.SetLanguageNiederlaendisch;
        clicks["languagePortugal"] = preferences.SetLanguagePortugal;
        clicks["languageItalien"] = preferences.SetLanguageItalienisch;
        clicks["languageJapan"] = preferences.SetLanguageJapanisch;
        clicks["skybox-rotation"] = skyboxRotator.ToggleSkyboxRotation;
        clicks["home-sound-off"] = soundHome.MuteSounds;
        clicks["home-sound-on"] = soundHome.UnMuteSounds;
    }

    /// <summary>
    /// Sets, through reflection, the field named "button" plus direction plus state on the source
    /// button's navigation. For example, Link("Home", "PLAY", "sound", ...) puts the sound button
    /// into PLAY's buttonUpHome. Each such field must exist on GamePadButtonNavigation, and a null
    /// target leaves its field as it was.
    /// </summary>
    void Link(string state, string from, string up, string down, string left, string right)
    {
        var navi = buttons[from].GetComponent<GamePadButtonNavigation>();
        string[] directions = { "Up", "Down", "Left", "Right" }, targets = { up, down, left, right };
        for (int i = 0; i < 4; i++)
            if (targets[i] != null) typeof(GamePadButtonNavigation).GetField("button" + directions[i] + state).SetValue(navi, buttons[targets[i]]);
    }

    /// <summary>
    /// Makes a preview card under the navigation object, gives it its three status texts by hand,
    /// and lets Fill create its remaining fields, including nameText, which languageManager reads
    /// later.
    /// </summary>
    PreviewController Card(string name)
    {
        var card = Child(navigation.gameObject, name).AddComponent<PreviewController>();
        card.navigationManager = navigation;
        card.blockManager = blockManager;
        card.lockerText = Text(card.gameObject, "lockerText").gameObject;
        card.moreStarsText = Text(card.gameObject, "moreStarsText").gameObject;
        card.starsCountText = Text(card.gameObject, "starsCountText").gameObject;
        Fill(card);
        return card;
    }

    /// <summary>
    /// The child takes the given name and sits at its parent's origin.
    /// </summary>
    static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        child.transform.localPosition = Vector3.zero;
        return child;
    }

    static TextMeshProUGUI Text(GameObject parent, string name) => Child(parent, name).AddComponent<TextMeshProUGUI>();

    /// <summary>
    /// Gives the owner an AudioSource whose clip is a new, empty clip named after the argument.
    /// </summary>
    static void Audio(GameObject owner, string clip) => owner.AddComponent<AudioSource>().clip = new AudioClip { name = clip };

    /// <summary>
    /// The position is in world space, and the collider size is the box's extent along each axis.
    /// </summary>
    static GameObject Box(string name, Vector3 position, Vector3 size)
    {
        var box = new GameObject(name);
        box.transform.position = position;
        box.AddComponent<BoxCollider>().size = size;
        return box;
    }

    /// <summary>
    /// A particle system child of the parent, carrying the Cartoon FX auto-stop component.
    /// </summary>
    static GameObject Effect(string name, GameObject parent)
    {
        var effect = Child(parent, name);
        effect.AddComponent<ParticleSystem>();
        effect.AddComponent<CFX_AutoStopLoopedEffect>();
        return effect;
    }

    /// <summary>Fills the component's empty leaf fields (texts, images, timelines, plain objects, art) with named objects.</summary>
    static void Fill(Component owner)
    {
        // Only public instance fields are visited, so private and static ones keep their values.
        foreach (var f in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            // Skips a field that holds a live Unity object; the implicit bool counts a destroyed
            // object as empty. Values that are not Unity objects, such as lists or numbers, fall
            // through but get no leaf below.
            if (f.GetValue(owner) is UnityEngine.Object set && set) continue;
            Type t = f.FieldType;
            // A GameObject field gets an empty child named after the field; a text, image or
            // director field gets such a child carrying that component; a sprite, material or font
            // field gets a bare asset outside the hierarchy; any other type gets nothing.
            object leaf = t == typeof(GameObject) ? Child(owner.gameObject, f.Name)
                : t == typeof(TextMeshProUGUI) || t == typeof(Image) || t == typeof(PlayableDirector) ? Child(owner.gameObject, f.Name).AddComponent(t)
                : t == typeof(Sprite) || t == typeof(Material) || t == typeof(TMP_FontAsset) ? Activator.CreateInstance(t)
                : null;
            // Only the bare assets need a name here, since the children already carry the field
            // name from Child.
            if (leaf is UnityEngine.Object named && !(leaf is Component)) named.name = f.Name;
            if (leaf != null) f.SetValue(owner, leaf);
        }
    }
}
