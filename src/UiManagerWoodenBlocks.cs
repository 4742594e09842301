/*
 * Drives the menus and HUD of a block-stacking game: it switches between home, game, pause and
 * game-over states by playing Timeline directors and updating TextMeshPro labels. Button handlers
 * call into BlockManager to freeze, release, shuffle, reset or restart blocks, and into
 * SoundManagerWoodenBlocks for tap sounds and muting. Per-level records and the first-run sound
 * setting are kept in PlayerPrefs. GameOver compares the stacked count with thresholds derived
 * from the level's maxSteine to award zero to three stars. The block preview icons are animated
 * with DOTween, and tapping is blocked while they animate.
 */
using System;
using System.Collections.Generic;
using TMPro;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Color = UnityEngine.Color;
using Random = UnityEngine.Random;
using UnityEngine.EventSystems;


public class UiManagerWoodenBlocks : MonoBehaviour
{
    [Header("Managers")]
    public LanguageManager languageManager;
    public NavigationManager navigationManager;
    public BlockManager blockManager;
    public SoundManagerWoodenBlocks soundManager;
    [Space(20)]
    public Image soundToggleImage;
    public Sprite soundOnSprite;
    public Sprite soundOffSprite;
    [Space(20)]
    public Image playImage;
    public Sprite playSprite;
    public Sprite pausefSprite;
    [Space(20)]
    public GameObject startButton;
    [Header("Timelines")]
    public PlayableDirector pauseScreenOnTimeline;
    public PlayableDirector pauseScreenOffTimeline;
    public PlayableDirector totalerWahnsinnTimeline;
    public PlayableDirector gameOverTimeline;
    public PlayableDirector replayTimeline;
    public PlayableDirector pauseReplayTimeline;
    public PlayableDirector transitionHomeToGameTimeline;
    public PlayableDirector transitionGameToHomeTimeline;
    public PlayableDirector logoInTimeline;
    public PlayableDirector logoOutTimeline;
    public PlayableDirector infoScreenTimeline;
    public PlayableDirector hideInfoScreenTimeline;
    [SerializeField]
    private float _hudRefreshRate = 1f;
    public TextMeshProUGUI blocksScreenText;
    public GameObject replayButtonSucces;
    public bool success = false;
    public bool pause;
    public int blocks = 0;
    public GameObject nextPreview;
    public GameObject nextNextPreview;
    public int previewSpriteSetIndex;
    public List<PreviewSpriteSetData> previewSpriteSets;


    void Awake()
    {

    }

    private float _timer;
    public GameObject volumeHolder;




    /// <summary>
    /// On the first run this sets "ersterRunUIDone" and turns "soundToggle" on. On later runs it
    /// only swaps to the off sprite when the stored toggle is 0, so the Inspector's default sprite
    /// is expected to be the sound-on one.
    /// </summary>
    void Start()
    {
        home = true;
        if(PlayerPrefs.GetInt("ersterRunUIDone") == 1)
        {
            if(PlayerPrefs.GetInt("soundToggle") == 0)
            {
                soundToggleImage.sprite = soundOffSprite;
            }

        }
        else
        {
            PlayerPrefs.SetInt("ersterRunUIDone", 1);
            PlayerPrefs.SetInt("soundToggle", 1);
        }
    }


    public int previewIndex;
    public int previewNextIndex;
    /// <summary>
    /// _timer is compared with unscaled time, so the throttled frame-rate sample keeps running
    /// while Time.timeScale is changed.
    /// </summary>
    void Update()
    {
        if (Time.unscaledTime > _timer)
        {
            int fps = (int)(1f / Time.unscaledDeltaTime);
            _timer = Time.unscaledTime + _hudRefreshRate;

            if (fps < 27)
            {                
                if((_timer > 5) && (_timer < 10))
                {
                    
                }

            }
        }


        // On the home screen the user zoom shrinks toward zero every frame. For example, 15
        // becomes 10, then about 6.67, so a zoom set in a game fades out after returning home.
        if(home == true)
        {
            zoomstufeUser = zoomstufeUser / 1.5f;
        }

    }


    /// <summary>
    /// Random.Range with int bounds returns 0 to 9, so the active preview sprite set must hold at
    /// least ten sprites.
    /// </summary>
    public void ShowInfoScreen()
    {
        int previewIndexRandom = Random.Range(0, 10);
        PreviewSpriteSetData currentPreviewSprites = previewSpriteSets[previewSpriteSetIndex];
        infoBrickPreview.sprite = currentPreviewSprites.previewSprites[previewIndexRandom];
        infoScreenTimeline.Play();
        soundManager.PlayFXSoundUiTap();

    }

    public void HideInfoScreen()
    {
        hideInfoScreenTimeline.Play();
        soundManager.PlayFXSoundUiTap();
    }

    /// <summary>
    /// The limit is checked before stepping by 0.5 from a start of 0, so the zoom stays within -15
    /// to 15. For example, -14.5 steps to -15, and further taps do nothing.
    /// </summary>
    public void ZoomIn()
    {
        if(zoomstufeUser > -15f)
        {
            zoomstufeUser = zoomstufeUser - 0.5f;
        }
    }

    public void ZoomOut()
    {
        if(zoomstufeUser < 15f)
        {
            zoomstufeUser = zoomstufeUser + 0.5f;
        }
    }

    /// <summary>
    /// Try mode always hides the start button. Otherwise it is shown once collectedStars reaches
    /// minimumStars: with 3 required, 3 or more collected shows it.
    /// </summary>
    public void CheckPlayButtonVisibility(bool trymode, int minimumStars)
    {
        if(trymode)
        {
            startButton.SetActive(false);
        }
        else if(minimumStars <= blockManager.collectedStars)
        {
            startButton.SetActive(true);
        }
        else
        {
            startButton.SetActive(false);
        }
    }

    /// <summary>
    /// The incoming indices are one-based and are stored zero-based for SwitchIcon. Both previews
    /// shrink over 0.5s, and only the first tween's completion triggers the sprite swap, so tapping
    /// stays blocked until the new icon has grown back.
    /// </summary>
    public void NextBlockPreview(int previewIndex_, int previewIndexNext_)
    {
        previewIndex = previewIndex_ - 1;
        previewNextIndex = previewIndexNext_ - 1;
        nextPreview.transform.DOScale(0f, 0.5f).SetEase(Ease.InBack).OnComplete(SwitchIcon);
        nextNextPreview.transform.DOScale(0f, 0.5f).SetEase(Ease.InBack);
        blockManager.PreventTapping();
    }

    /// <summary>
    /// This runs after the shrink tween completes. The next icon regrows and re-enables tapping
    /// when done. The following icon regrows 0.4s later and has no completion callback.
    /// </summary>
    void SwitchIcon()
    {

        PreviewSpriteSetData currentPreviewSprites = previewSpriteSets[previewSpriteSetIndex];
        nextPreview.GetComponent<Image>().sprite = currentPreviewSprites.previewSprites[previewIndex];
        nextPreview.transform.DOScale(1f, 0.5f).SetEase(Ease.OutBack).OnComplete(blockManager.AllowTapping);
        nextNextPreview.GetComponent<Image>().sprite = currentPreviewSprites.previewSprites[previewNextIndex];
        nextNextPreview.transform.DOScale(1f, 0.5f).SetEase(Ease.OutBack).SetDelay(0.4f);
    }

    /// <summary>
    /// Each counted block raises the HUD number and hides the hint object shown by
    /// hinweisKloetzchenTimeline.
    /// </summary>
    public void CountBlocks()
    {
        blocks = blocks + 1;
        blocksScreenText.text = blocks.ToString();
        hinweisKloetzchen.SetActive(false);
    }

    void OnDestroy()
    {
        CancelInvoke();
    }

    public string navigationState = "home";
    /// <summary>
    /// Blocks are frozen before the result is evaluated. Equal counts of stacked and available
    /// blocks select the "wahnsinn" timeline and state instead of the normal game-over one.
    /// </summary>
    public void GameOver()
    {
        blockManager.FreezeBlocks();

        if(blocks == blockManager.blocks.Count)
        {
            totalerWahnsinnTimeline.Play();
            navigationState = "wahnsinn";
        }
        else
        {
            gameOverTimeline.Play();
            navigationState = "gameover";
        }
        gameover = true;

        // Uses <= so a tie also counts as a new record. A missing key reads as 0, so the first
        // finished run of a level always stores a record, even with 0 blocks.
        if(PlayerPrefs.GetInt("recordSteine_level_" + navigationManager.blockDataIndex.ToString()) <= blocks) //Rekordsystem
        {
            PlayerPrefs.SetInt("recordSteine_level_" + navigationManager.blockDataIndex.ToString(), blocks); //Rekordsytem
            recordText.GetComponent<TextMeshProUGUI>().text = languageManager.game_newRecord + blocks.ToString(); //Rekordsystem
            recordTextPause.GetComponent<TextMeshProUGUI>().text = languageManager.game_lastRecord + blocks.ToString(); //Rekordsystem
            languageManager.record_text_pause_string = blocks.ToString(); //Rekordsystem
            languageManager.record_result_text_gameover_string = blocks.ToString(); //Rekordsystem
            languageManager.newRecord = true;
        }
        else
        {

            recordText.GetComponent<TextMeshProUGUI>().text = languageManager.game_result + blocks.ToString();
            languageManager.record_result_text_gameover_string = blocks.ToString();
            languageManager.newRecord = false;
        }

        // The star thresholds are one, two and three sixths of maxSteine. For example, with
        // maxSteine 60 they are 10, 20 and 30, so 25 blocks gives "**".
        String stars = "";
        if(blocks >= Mathf.RoundToInt(navigationManager.blockDatas[navigationManager.blockDataIndex].maxSteine / 6))
        {
            stars = "*";


            if(blocks >= (Mathf.RoundToInt(navigationManager.blockDatas[navigationManager.blockDataIndex].maxSteine / 6) * 2))
            {
                stars = "**";
                

                if(blocks >= (Mathf.RoundToInt(navigationManager.blockDatas[navigationManager.blockDataIndex].maxSteine / 6) * 3))
                {
                    stars = "***";
                }
            }
        }
        sterneProRunde.text = stars;
        navigationManager.RefreshPreview(true);
    }

    /// <summary>
    /// This resets the counters, HUD text and pause state for a new round in the current level. The
    /// joker count is reloaded from collected stars.
    /// </summary>
    public void RestartGame()
    {
		navigationState = "game";
        pauseReplayTimeline.Play();
        playImage.sprite = pausefSprite;
        blockManager.RestartGame();
        pause = false; 
        gameover = false;
        blocks = 0; 
        blocksScreenText.text = blocks.ToString();
        replayButtonSucces.SetActive(false);
        blockManager.paused = false;
        blockManager.RestartGame();
        soundManager.PlayFXSoundUiTap();
        // Each round grants one joker per collected star, with a minimum of one. For example, 0
        // stars gives 1 joker and 4 stars gives 4.
        jokerProRunde = blockManager.collectedStars;
        if(jokerProRunde == 0)
        {
            jokerProRunde = 1;
        }
        jokerAnzahlPause.text = jokerProRunde.ToString();
        jokerAnzahlGame.text = jokerProRunde.ToString();
        hinweisKloetzchenTimeline.Play();
    }

    /// <summary>
    /// Entering a level leaves the game paused through PauseGame, so play begins only after
    /// ResumeGame. The star-threshold labels use the same sixths of maxSteine as GameOver.
    /// </summary>
    public void StartTransitionToGame()
    {
		navigationState = "pause";
        transitionHomeToGameTimeline.Play();
        logoOutTimeline.Play();
        home = false;
        gameover = false;
        blockManager.gameover = false;
        recordTextPause.GetComponent<TextMeshProUGUI>().text = languageManager.game_lastRecord + PlayerPrefs.GetInt("recordSteine_level_" + navigationManager.blockDataIndex.ToString()).ToString(); //Rekordsystem
        languageManager.record_text_pause_string = PlayerPrefs.GetInt("recordSteine_level_" + navigationManager.blockDataIndex.ToString()).ToString(); //Rekordsystem
        // PauseGame overwrites navigationState with "pause" again and hides the preview icons.
        PauseGame();

        einSternAnzahl.text = Mathf.RoundToInt(navigationManager.blockDatas[navigationManager.blockDataIndex].maxSteine / 6).ToString();
        zweiSternAnzahl.text = (Mathf.RoundToInt(navigationManager.blockDatas[navigationManager.blockDataIndex].maxSteine / 6) * 2).ToString();
        dreiSternAnzahl.text = (Mathf.RoundToInt(navigationManager.blockDatas[navigationManager.blockDataIndex].maxSteine / 6) * 3).ToString();
        soundManager.PlayFXSoundUiTap();

        jokerProRunde = blockManager.collectedStars;
        if(jokerProRunde == 0)
        {
            jokerProRunde = 1;
        }
        jokerAnzahlPause.text = jokerProRunde.ToString();
        jokerAnzahlGame.text = jokerProRunde.ToString();
        blockManager.MischeSteine();
    }


    /// <summary>
    /// The camera and 3D logo rotation speeds are reset to 10, and the blocks are frozen and reset
    /// before QuitGame is called on BlockManager.
    /// </summary>
    public void StartTransitionToHome()
    {
		navigationState = "home";
        transitionGameToHomeTimeline.Play();
        logoInTimeline.Play();
        home = true;
        blockManager.cameraRotation.speed = 10;
        blockManager.Logo3D.GetComponent<Rotation>().speed = 10;
        blockManager.FreezeBlocks();
        blockManager.ResetBlocks();
        blocks = 0; 
        blocksScreenText.text = blocks.ToString();
        navigationManager.RefreshPreview(false);
        soundManager.PlayFXSoundUiTap(); 
        blockManager.QuitGame();
    }

    /// <summary>
    /// The count is decremented first and clamped afterward. For example, 1 becomes 0 and uses a
    /// joker, while 0 becomes -1, is reset to 0 and does nothing. The tap sound plays in both
    /// cases.
    /// </summary>
    public void RefreshBrick()
    {
        
        jokerProRunde = jokerProRunde - 1;

        if(jokerProRunde < 0)
        {
            jokerProRunde = 0;
            
        }
        else
        {
            blockManager.BlockJoker();
            jokerAnzahlPause.text = jokerProRunde.ToString();
            jokerAnzahlGame.text = jokerProRunde.ToString();
        }
        soundManager.PlayFXSoundUiTap();
    }

    public TextMeshProUGUI einSternAnzahl;
    public TextMeshProUGUI zweiSternAnzahl;
    public TextMeshProUGUI dreiSternAnzahl;
    public TextMeshProUGUI sterneProRunde;

    /// <summary>
    /// Adjusted in steps of 0.5 by ZoomIn and ZoomOut within -15 to 15, and decayed toward zero in
    /// Update while home is true.
    /// </summary>
    public float zoomstufeUser = 0f;

    public TextMeshProUGUI jokerAnzahlGame;
    public TextMeshProUGUI jokerAnzahlPause;
    public PlayableDirector hinweisKloetzchenTimeline;
    public GameObject hinweisKloetzchen;
    /// <summary>
    /// Jokers left in the current round. It is set from collected stars, with a minimum of one, on
    /// level start and restart.
    /// </summary>
    public int jokerProRunde;



    /// <summary>
    /// blockManager.paused, not the local pause flag, decides the direction of the toggle.
    /// </summary>
    public void TogglePlayPause()
    {
        if (blockManager.paused)
        {
            ResumeGame(); // Unpause
        }
        else
        {
            PauseGame();

        }
        soundManager.PlayFXSoundUiTap();

    }


    /// <summary>
    /// A zero-duration DOScale hides both preview icons at once while the pause screen is shown.
    /// </summary>
    public void PauseGame()
    {
        navigationState = "pause";
        playImage.sprite = playSprite;
        pauseScreenOnTimeline.Play();
        blockManager.paused = true;
        blockManager.FreezeBlocks();
        pause = true;
        nextPreview.transform.DOScale(0f, 0f);
        nextNextPreview.transform.DOScale(0f, 0f);
    }

    /// <summary>
    /// The previews are not scaled back here. This method relies on blockManager.NextPreview, which
    /// is called after blocks are released.
    /// </summary>
    public void ResumeGame()
    {
        navigationState = "game";

        playImage.sprite = pausefSprite;


        pauseScreenOffTimeline.Play();
        blockManager.paused = false;
        pause = false;
        blockManager.ReleaseBlocks();
        hinweisKloetzchenTimeline.Play();
        blockManager.NextPreview();
    }

    public void GotoHome()
    {
		navigationState = "home";
        blockManager.QuitGame();
        soundManager.PlayFXSoundUiTap();
        
    }

    /// <summary>
    /// Muting or unmuting is chosen from the stored "soundToggle" value. The tap sound plays only
    /// when unmuting.
    /// </summary>
    public void ToggleSound() {
        if(PlayerPrefs.GetInt("soundToggle") == 1) {
            soundManager.MuteSounds();
            soundToggleImage.sprite = soundOffSprite;
        } else {
            soundManager.UnMuteSounds();
            soundToggleImage.sprite = soundOnSprite;
            soundManager.PlayFXSoundUiTap();
        }
    }

    /// <summary>
    /// True after GameOver until RestartGame or StartTransitionToGame clears it.
    /// </summary>
    public bool gameover;
     public GameObject recordText;
        public GameObject recordTextPause;
        public TextMeshProUGUI collectedStarsText;
        public bool home;

    public Image infoBrickPreview;



}
