/*
 * Dispatches a UI button's action on its id string. OnClick performs the action through the UI
 * managers, then switches InputManagerGamePad to the navigation set for the screen being entered.
 * OnClickMouse makes only the same navigation switches, with no UI action. The neighbour fields
 * group targets per screen: home, game, pause, gameover and wahnsinn. An id that matches no case
 * falls through the switch with no effect.
 */
using UnityEngine;


public class GamePadButtonNavigation : MonoBehaviour
{
    public string id;
    public UiManagerWoodenBlocks uiManager;
    public UiManagerPreferences uiManagerPreferences;
    public NavigationManager navigationManager;
    public InputManagerGamePad inputManagerGamePad;
    public GameObject buttonUpHome, buttonDownHome, buttonLeftHome, buttonRightHome;

    public GameObject buttonUpGame, buttonDownGame, buttonLeftGame, buttonRightGame;

    public GameObject buttonUpPause, buttonDownPause, buttonLeftPause, buttonRightPause;

    public GameObject buttonUpGameover, buttonDownGameover, buttonLeftGameover, buttonRightGameover;

    public GameObject buttonUpWahnsinn, buttonDownWahnsinn, buttonLeftWahnsinn, buttonRightWahnsinn;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The action runs first, then navigation; for example, "PLAY" starts the transition to the
    /// game and selects the pause set.
    /// </summary>
    public void OnClick()
    {
        switch (id)
        {
            case "info":
                uiManager.ShowInfoScreen();
                inputManagerGamePad.SetNaviLogicToInfo();
                break;

            case "sound":
                uiManager.ToggleSound();
                break;

            case "preferences":
                uiManagerPreferences.ShowPreferences();
                inputManagerGamePad.SetNaviLogicToPreferences();
                break;

            case "PLAY":
                uiManager.StartTransitionToGame();
                inputManagerGamePad.SetNaviLogicToPause();
                break;

            case "HOME":
                uiManager.StartTransitionToHome();
                inputManagerGamePad.SetNaviLogicToHome();
                break;
                
            // The preview arrows act only while their own object is active, so a hidden arrow
            // ignores presses.
            case "previewLeft":
                if (gameObject.activeSelf == false)
                {
                    return;
                }
                navigationManager.PreviewLeft();
                break;

            case "previewRight":
                if (gameObject.activeSelf == false)
                {
                    return;
                }
                navigationManager.PreviewRight();
                break;

            case "pause":
                uiManager.TogglePlayPause();
                // paused is read after TogglePlayPause, so it holds the new state: true selects
                // the game set and false the pause set.
                if (uiManager.blockManager.paused)
                {
                    inputManagerGamePad.SetNaviLogicToGame();
                }
                else
                {
                    inputManagerGamePad.SetNaviLogicToPause();
                }
                break;

            case "joker":
                uiManager.RefreshBrick();
                break;

            case "replay":
                uiManager.RestartGame();
                inputManagerGamePad.SetNaviLogicToGame();
                break;

            case "close-info":
                uiManager.HideInfoScreen();
                inputManagerGamePad.SetNaviLogicToHome();
                break;

            case "close-preferences":
                uiManagerPreferences.HidePreferences();

                // Navigation returns to the set matching uiManager.navigationState; a state
                // outside these five leaves the set unchanged.
                if (uiManager.navigationState == "game")
                {
                    inputManagerGamePad.SetNaviLogicToGame();
                }

                if (uiManager.navigationState == "home")
                {
                    inputManagerGamePad.SetNaviLogicToHome();
                }

                if (uiManager.navigationState == "pause")
                {
                    inputManagerGamePad.SetNaviLogicToPause();
                }

                if (uiManager.navigationState == "gameover")
                {
                    inputManagerGamePad.SetNaviLogicToGameover();
                }

                if (uiManager.navigationState == "wahnsinn")
                {
                    inputManagerGamePad.SetNaviLogicToWahnsinn();
                }

                break;
        }
    }

    /// <summary>
    /// Mirrors OnClick's navigation changes without running any UI action; "sound", the preview
    /// arrows and "joker" change nothing here.
    /// </summary>
    public void OnClickMouse()
    {
        switch (id)
        {
            case "info":
                inputManagerGamePad.SetNaviLogicToInfo();
                break;

            case "sound":
                break;

            case "preferences":
                inputManagerGamePad.SetNaviLogicToPreferences();
                break;

            case "PLAY":
                inputManagerGamePad.SetNaviLogicToPause();
                break;

            case "HOME":
                inputManagerGamePad.SetNaviLogicToHome();
                break;

            case "previewLeft":
                break;

            case "previewRight":
                break;

            case "pause":
                // paused is read without toggling, so the chosen set depends on whether the
                // button's UI action has already run.
                if (uiManager.blockManager.paused)
                {
                    inputManagerGamePad.SetNaviLogicToGame();
                }
                else
                {
                    inputManagerGamePad.SetNaviLogicToPause();
                }
                break;

            case "joker":
                break;

            case "replay":
                inputManagerGamePad.SetNaviLogicToGame();
                break;

            case "close-info":
                inputManagerGamePad.SetNaviLogicToHome();
                break;

            case "close-preferences":

                // Uses the same state-to-navigation mapping as OnClick, but does not hide the
                // preferences panel.
                if (uiManager.navigationState == "game")
                {
                    inputManagerGamePad.SetNaviLogicToGame();
                }

                if (uiManager.navigationState == "home")
                {
                    inputManagerGamePad.SetNaviLogicToHome();
                }

                if (uiManager.navigationState == "pause")
                {
                    inputManagerGamePad.SetNaviLogicToPause();
                }

                if (uiManager.navigationState == "gameover")
                {
                    inputManagerGamePad.SetNaviLogicToGameover();
                }

                if (uiManager.navigationState == "wahnsinn")
                {
                    inputManagerGamePad.SetNaviLogicToWahnsinn();
                }

                break;
        }
    }

    
}
