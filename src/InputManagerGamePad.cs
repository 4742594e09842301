/*
 * Drives the game with a gamepad in two modes: a free on-screen cursor that removes blocks and
 * turns or zooms the scene through BlockManager, and a button focus that steps between UI buttons
 * along neighbour links stored per screen. FixedUpdate polls Gamepad.all on every physics step to
 * show or hide the cursor and icon, then moves and clamps the cursor and forwards right-stick
 * values as dragging. The input callbacks only store stick values and flip pointerAction, which
 * chooses the mode: stick input sets it and D-pad navigation clears it. The SetNaviLogicTo methods
 * choose each screen's default button. FixedUpdate calls the gameover and wahnsinn ones itself,
 * once per entry into those states.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using DG.Tweening;

public class InputManagerGamePad : MonoBehaviour
{
    public BlockManager blockManager;

    public UiManagerWoodenBlocks uiManager;

    /// <summary>
    /// Pixels added per FixedUpdate at full stick deflection. With a stick value of 0.5 and
    /// cursorSpeed 10, the cursor moves 5 pixels per physics step, so its speed follows the fixed
    /// timestep rather than the frame rate.
    /// </summary>
    public float cursorSpeed;

    /// <summary>
    /// zoomSpeed scales the vertical right-stick axis and rotationSpeed the horizontal one.
    /// FixedUpdate negates both before passing them to BlockManager.Dragging.
    /// </summary>
    public float zoomSpeed;
    public float rotationSpeed;

    /// <summary>
    /// Within this class, only the polling in FixedUpdate sets or clears this. The SetNaviLogicTo
    /// methods read it to decide whether to paint the focus highlight.
    /// </summary>
    public bool gamepadAvailable;

    public GameObject cursorImage;
    public GameObject gamepadIcon;

    public Canvas uiCanvas;

    /// <summary>
    /// Last left-stick value from OnPointerMove. It is held until the next event, so the cursor
    /// keeps moving on every step for as long as a non-zero value is stored.
    /// </summary>
    public float cursorMoveX;
    public float cursorMoveY;

    /// <summary>
    /// Last value from OnRotateZoom, sent to Dragging on every step while pointerAction is true in
    /// the game or gameover state.
    /// </summary>
    public float rotateMoveX;
    public float rotateMoveY;

    public List<GameObject> naviButtons;
    public Color buttonHighlightColor;

    /// <summary>
    /// Button that has gamepad focus. It must carry an Image and a GamePadButtonNavigation
    /// component, because highlighting, clicking and navigation all fetch them from it without a
    /// null check.
    /// </summary>
    public GameObject currentButtonNavigation;

    public GameObject pauseButton;
    public GameObject playButton;
    public GameObject infoCloseButton;
    public GameObject preferencesCloseButton;

    public GameObject replayButton;
    public GameObject homeButton;

    /// <summary>
    /// Chooses the input mode. It is set by stick input, which makes clicks remove blocks and lets
    /// dragging run; it is cleared by D-pad input and by the gameover/wahnsinn switch, which routes
    /// clicks to the focused button.
    /// </summary>
    public bool pointerAction;

    /// <summary>
    /// Neighbours of the focused button for the current screen, refilled by NavigationTo. In a
    /// navigation state that NavigationTo has no case for, they keep the previous lookup.
    /// </summary>
    public GameObject possibleUP;
    public GameObject possibleDOWN;
    public GameObject possibleLEFT;
    public GameObject possibleRIGHT;

    /// <summary>
    /// Latches that make FixedUpdate move focus only once per entry into the gameover or wahnsinn
    /// state. SetNaviLogicToGame and SetNaviLogicToHome clear them.
    /// </summary>
    public bool gameover;
    public bool wahnsinn;


    /// <summary>
    /// Forces one hide pass on the first step that finds no gamepad. gamepadAvailable starts false,
    /// so without this flag the cursor and icon would stay as they were set in the scene.
    /// </summary>
    bool initialGamePadCheck=true;

    void Awake()
    {
    }

    void OnEnable()
    {
    }
    void OnDisable()
    {
    }
    void Start()
    {
    }

    /// <summary>
    /// Shows the cursor and icon and repaints the focus, but leaves gamepadAvailable to the polling
    /// in FixedUpdate.
    /// </summary>
    public void OnDeviceRegained()
    {
       
        gamepadIcon.SetActive(true);

        cursorImage.SetActive(true);

        HighlightButton(currentButtonNavigation);


    }

    /// <summary>
    /// Hides the cursor and icon and resets the focused button to white; gamepadAvailable is again
    /// left to FixedUpdate.
    /// </summary>
    public void OnDeviceLost()
    {
       
        gamepadIcon.SetActive(false);

     
        cursorImage.SetActive(false);

        NormalButton(currentButtonNavigation);

       
    }

    private void FixedUpdate()
    {
        // Acts only on a change: the inner block runs on the first step a pad appears, not on
        // every step it stays connected.
        if (Gamepad.all.Count > 0)
        {
            if (!gamepadAvailable)
            {
                initialGamePadCheck = false;
                gamepadAvailable = true;
                cursorImage.SetActive(true);

                gamepadIcon.SetActive(true);

                HighlightButton(currentButtonNavigation);
            }
            
        }

        // ENDE CONNECTION CHECK

        if (Gamepad.all.Count == 0)
        {
            // initialGamePadCheck lets this block run once at start, even though gamepadAvailable
            // is already false then.
            if (gamepadAvailable || initialGamePadCheck)
            {
                gamepadAvailable = false;
                initialGamePadCheck = false;
                cursorImage.SetActive(false);

                gamepadIcon.SetActive(false);

                NormalButton(currentButtonNavigation);
            }

        }

        if (uiManager.navigationState == "game" && gamepadAvailable)
        {

            // Reads the cursor's position and compares it with Screen sizes, so the clamps below
            // treat it as pixels.
            Vector2 mousePosition = cursorImage.GetComponent<RectTransform>().position;

            mousePosition.x = mousePosition.x + (cursorMoveX * cursorSpeed);
            mousePosition.y = mousePosition.y + (cursorMoveY * cursorSpeed);

            // Clamps x to 0..Screen.width − 75·scaleFactor and y to 75·scaleFactor..Screen.height;
            // for example, 1920×1080 with scaleFactor 2 gives x 0..1770 and y 150..1080. The lower
            // clamps run after the upper ones, so on a screen smaller than the margin they win.
            if (mousePosition.x > Screen.width - (75 * uiCanvas.scaleFactor))
            {
                mousePosition.x = Screen.width - (75 * uiCanvas.scaleFactor);
            }

            if (mousePosition.y > Screen.height)
            {
                mousePosition.y = Screen.height;
            }

            if (mousePosition.y < 75 * uiCanvas.scaleFactor)
            {
                mousePosition.y = 75 * uiCanvas.scaleFactor;
            }

            if (mousePosition.x < 0)
            {
                mousePosition.x = 0;
            }

            cursorImage.GetComponent<RectTransform>().position = mousePosition;

        }

        // Dragging also runs in the gameover state. While the stick drives, the focused button is
        // reset to white on every step.
        if (uiManager.navigationState == "game" || uiManager.navigationState == "gameover")
        {
            if (pointerAction)
            {

                NormalButton(currentButtonNavigation);

                // Both axes are negated. A stored zero still calls Dragging with 0, 0 on every
                // step.
                blockManager.Dragging(-rotateMoveX * rotationSpeed, -rotateMoveY * zoomSpeed);
            }

        }

        if (uiManager.navigationState == "gameover" && gamepadAvailable)
        {
            // Runs only while gamepadAvailable is true, so a pad that connects during gameover
            // still gets this focus switch on its first step.
            if(gameover==false)
            {
                gameover = true;      
                pointerAction = false;
                SetNaviLogicToGameover();
            }

        }

        if (uiManager.navigationState == "wahnsinn" && gamepadAvailable)
        {
            if (wahnsinn == false)
            {
                wahnsinn = true;
                pointerAction = false;
                SetNaviLogicToWahnsinn();
            }

        }

    }

    /// <summary>
    /// Reads the stick Vector2 on each event. Outside the game state it only stores the values,
    /// which FixedUpdate then ignores, and leaves the mode unchanged.
    /// </summary>
    public void OnPointerMove(InputValue value)
    {
        cursorMoveY = value.Get<Vector2>().y;
        cursorMoveX = value.Get<Vector2>().x;

        if (uiManager.navigationState == "game")
        {
            NormalButton(currentButtonNavigation);
            pointerAction = true;
        }
    }

    /// <summary>
    /// In the game state with pointerAction set, removes the block under the cursor. With
    /// pointerAction clear, clicks the focused button in any state. With pointerAction set outside
    /// the game state, it does nothing.
    /// </summary>
    public void OnClick()
    {
        if (uiManager.navigationState == "game" && pointerAction==true)
        {
            blockManager.TryToRemoveBlock(cursorImage.GetComponent<RectTransform>().position);
        }
            
        if (!pointerAction)
        {
            currentButtonNavigation.GetComponent<GamePadButtonNavigation>().OnClick();
        }

    }

    /// <summary>
    /// Switches to pointer mode in every state, although Dragging only runs in the game and
    /// gameover states.
    /// </summary>
    public void OnRotateZoom(InputValue value)
    {
        rotateMoveY = value.Get<Vector2>().y;
        rotateMoveX = value.Get<Vector2>().x;

        pointerAction = true;
    }

    /// <summary>
    /// Each D-pad handler leaves pointer mode first, so a later click goes to the focused button.
    /// </summary>
    public void OnButtonNavigationUp()
    {
        pointerAction = false;

        NavigationTo("up");
    }
    public void OnButtonNavigationDown()
    {

        pointerAction = false;

        NavigationTo("down");
    }
    public void OnButtonNavigationLeft()
    {
        pointerAction = false;

        NavigationTo("left");
    }
    public void OnButtonNavigationRight()
    {
        pointerAction = false;

        NavigationTo("right");
    }

    /// <summary>
    /// First looks up the focused button's four neighbours for the current screen, then moves focus
    /// in the given direction. The old button is reset to white before the move and the resulting
    /// button is highlighted afterwards.
    /// </summary>
    public void NavigationTo(string direction)
    {

        switch (uiManager.navigationState)
        {
            case "home":

                possibleUP = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonUpHome;
                possibleDOWN = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonDownHome;
                possibleLEFT = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonLeftHome;
                possibleRIGHT = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonRightHome;

                break;

            case "pause":

                possibleUP = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonUpPause;
                possibleDOWN = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonDownPause;
                possibleLEFT = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonLeftPause;
                possibleRIGHT = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonRightPause;

                break;

            case "game":

                possibleUP = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonUpGame;
                possibleDOWN = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonDownGame;
                possibleLEFT = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonLeftGame;
                possibleRIGHT = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonRightGame;

                break;

            case "gameover":

                possibleUP = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonUpGameover;
                possibleDOWN = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonDownGameover;
                possibleLEFT = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonLeftGameover;
                possibleRIGHT = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonRightGameover;

                break;

            case "wahnsinn":

                possibleUP = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonUpWahnsinn;
                possibleDOWN = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonDownWahnsinn;
                possibleLEFT = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonLeftWahnsinn;
                possibleRIGHT = currentButtonNavigation.GetComponent<GamePadButtonNavigation>().buttonRightWahnsinn;

                break;
        }

        NormalButton(currentButtonNavigation);

        switch (direction)
        {
            case "up":

                // Unity's bool conversion is false for a null or destroyed object, so a missing
                // neighbour leaves focus where it is, and that button is highlighted again.
                if (possibleUP)
                    currentButtonNavigation = possibleUP;

                break;
            case "down":

                if (possibleDOWN)
                    currentButtonNavigation = possibleDOWN;

                break;
            case "left":

                if (possibleLEFT)
                    currentButtonNavigation = possibleLEFT;

                break;
            case "right":

                if (possibleRIGHT)
                    currentButtonNavigation = possibleRIGHT;

                break;
        }

        HighlightButton(currentButtonNavigation);
    }

    /// <summary>
    /// Throws if the button has no Image component.
    /// </summary>
    public void HighlightButton(GameObject button)
    {
        button.GetComponent<Image>().color = buttonHighlightColor;
    }

    /// <summary>
    /// Always resets the button to white, not to whatever colour it had before.
    /// </summary>
    public void NormalButton(GameObject button)
    {

        button.GetComponent<Image>().color = Color.white;
    }

    /// <summary>
    /// Focus moves even without a gamepad; only the colour waits for one.
    /// </summary>
    public void SetNaviLogicToPause()
    {

        NormalButton(currentButtonNavigation);

        currentButtonNavigation = pauseButton;

        if (gamepadAvailable)
        {
            HighlightButton(currentButtonNavigation);
        }

    }



    /// <summary>
    /// In the game state focus starts on pauseButton, as in the pause screen. Clearing both latches
    /// lets a later gameover or wahnsinn state move focus again.
    /// </summary>
    public void SetNaviLogicToGame()
    {
        NormalButton(currentButtonNavigation);

        currentButtonNavigation = pauseButton;

        wahnsinn = false;
        gameover = false;

        if (gamepadAvailable)
        {
            HighlightButton(currentButtonNavigation);
        }

    }

    /// <summary>
    /// Like SetNaviLogicToGame, this clears both latches, with playButton as the starting focus.
    /// </summary>
    public void SetNaviLogicToHome()
    {
        NormalButton(currentButtonNavigation);

        currentButtonNavigation = playButton;

        wahnsinn = false;
        gameover = false;

        if (gamepadAvailable)
        {
            HighlightButton(currentButtonNavigation);
        }

    }


    /// <summary>
    /// Called from FixedUpdate once per gameover entry; it leaves the latches to that caller.
    /// </summary>
    public void SetNaviLogicToGameover()
    {
        NormalButton(currentButtonNavigation);

        currentButtonNavigation = replayButton;

        if (gamepadAvailable)
        {
            HighlightButton(currentButtonNavigation);
        }

    }

    public void SetNaviLogicToWahnsinn()
    {
        NormalButton(currentButtonNavigation);

        currentButtonNavigation = homeButton;

        if (gamepadAvailable)
        {
            HighlightButton(currentButtonNavigation);
        }

    }

    /// <summary>
    /// The preferences and info screens start on their close buttons.
    /// </summary>
    public void SetNaviLogicToPreferences()
    {
        NormalButton(currentButtonNavigation);

        currentButtonNavigation = preferencesCloseButton;

        if (gamepadAvailable)
        {
            HighlightButton(currentButtonNavigation);
        }

    }

    public void SetNaviLogicToInfo()
    {
        NormalButton(currentButtonNavigation);

        currentButtonNavigation = infoCloseButton;

        if (gamepadAvailable)
        {
            HighlightButton(currentButtonNavigation);
        }

    }
}
