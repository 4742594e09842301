/*
 * Drives the level selection screen. It holds the level list, the current index and two preview
 * panels that take turns being visible. Start restores the saved index, builds the breadcrumb row,
 * fills the visible panel and has BlockManager build that level. PreviewLeft and PreviewRight move
 * the index with wrap-around, save it, fill the hidden panel, tween both panels and swap the
 * references. RefreshPreview reloads saved records and totals the stars earned across all levels.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using DG.Tweening;
using UnityEngine.Playables;



public class NavigationManager : MonoBehaviour
{
  public SoundManagerWoodenBlocks soundManager;
  public LanguageManager languageManager;
  public UiManagerWoodenBlocks uiManager;
  public BlockManager blockManager;
  public PlayableDirector swipeLeftTimeline;
  public PlayableDirector swipeRightTimeline;
  /// <summary>
  /// Holds one entry per level and is indexed by blockDataIndex. RefreshTexte overwrites the name
  /// of every entry.
  /// </summary>
  public List<BlockConstructData> blockDatas;
  public TextMeshProUGUI breadcrump;
  public int blockDataIndex;
  public PreviewController previewTemplate1;
  public PreviewController previewTemplate2;

  /// <summary>
  /// aktiverPreview is the panel on screen, and zweiterPreview is the one filled for the next
  /// swipe. Each swipe swaps the two.
  /// </summary>
  public PreviewController aktiverPreview;
  public PreviewController zweiterPreview;

  /// <summary>
  /// Shown when the current level's record equals its block count, and hidden again at the start of
  /// every swipe.
  /// </summary>
  public GameObject wahsinnsErscheinung;

  // Start is called before the first frame update
  void Start()
  {
    // GetInt returns 0 for an absent key. On the first launch the list therefore opens once at
    // index 15, and later launches resume from the saved index.
    if (PlayerPrefs.GetInt("indie-arena-booth-special-seen") == 0)
    {
      blockDataIndex = 15;
      PlayerPrefs.SetInt("indie-arena-booth-special-seen", 1);
    }
    else
    {
      blockDataIndex = PlayerPrefs.GetInt("lastBlockDataIndex");
    }
    // Builds one o per level, with [o] marking the current one and a <br> before the eleventh. For
    // example, twelve levels at index 2 give oo[o]ooooooo<br>oo.
    string crumbs = "";
    for (int i = 0; i < blockDatas.Count; i++)
    {
      if (i == 10)
      {
        crumbs += "<br>";
      }
      if (i == blockDataIndex)
      {
        crumbs += "[o]";
      }
      else
      {
        crumbs += "o";
      }
    }

    breadcrump.text = crumbs;

    // This fill happens before any records are loaded. RefreshPreview below fills the same panel
    // again after calling RefreshData.
    previewTemplate1.SetContent(blockDatas[blockDataIndex].name,
      blockDatas[blockDataIndex].maxSteine,
      blockDatas[blockDataIndex].recordSteine,
      blockDatas[blockDataIndex].trymode,
      blockDatas[blockDataIndex].minimumStars);

    // Both references must be set before RefreshPreview runs, because it writes to aktiverPreview.
    aktiverPreview = previewTemplate1;
    zweiterPreview = previewTemplate2;

    aktiverPreview.SetTexte(
      languageManager.preview_needMoreStars,
      languageManager.preview_not_available);

    zweiterPreview.SetTexte(
      languageManager.preview_needMoreStars,
      languageManager.preview_not_available);


    blockManager.CreateWorld(
      blockDatas[blockDataIndex].serializedBlockIds,
      blockDatas[blockDataIndex].serializedPositions,
      blockDatas[blockDataIndex].serializedRotations,
      blockDatas[blockDataIndex].materialMapping,
      blockDatas[blockDataIndex].previewSpriteSetIndex);
    RefreshPreview();
    uiManager.CheckPlayButtonVisibility(blockDatas[blockDataIndex].trymode, blockDatas[blockDataIndex].minimumStars);
  }


  public void RefreshTexte()
  {
    // Unity's bool check on a component reference is false while the reference is unset, so these
    // lines fall back to the templates.
    if (!aktiverPreview)
    {
      //Nur beim Sprachwechsel zu Beginn.. zu dem keine PreviewController.SetContent mehr machen ...:(
      aktiverPreview = previewTemplate1;
    }
    if (!zweiterPreview)
    {
      zweiterPreview = previewTemplate2;
    }
    aktiverPreview.SetTexte(
      languageManager.preview_needMoreStars,
      languageManager.preview_not_available);

    zweiterPreview.SetTexte(
      languageManager.preview_needMoreStars,
      languageManager.preview_not_available);

    // Renames each level from languageManager.preview_names by index, so that list needs at least
    // blockDatas.Count entries. Only the visible panel is refilled here; the hidden one gets its
    // new name on the next swipe.
    for (int h = 0; h < blockDatas.Count; h++)
    {
      blockDatas[h].name = languageManager.preview_names[h];
    }

    aktiverPreview.SetContent(blockDatas[blockDataIndex].name,
      blockDatas[blockDataIndex].maxSteine,
      blockDatas[blockDataIndex].recordSteine,
      blockDatas[blockDataIndex].trymode,
      blockDatas[blockDataIndex].minimumStars);
  }

  public void RefreshData()
  {
    for (int i = 0; i < blockDatas.Count; i++)
    {
      // A level with no saved record has no key, so it reads as 0.
      blockDatas[i].recordSteine = PlayerPrefs.GetInt("recordSteine_level_" + i);
    }
  }
  /// <summary>
  /// When fromAuswertung is true, only the records and the star total are refreshed. The visible
  /// panel and the perfect-run marker are left unchanged.
  /// </summary>
  public void RefreshPreview(bool fromAuswertung = false)
  {
    RefreshData();
    if (!fromAuswertung)
    {
      // SetContent runs before the new total is written to blockManager.collectedStars below, so
      // its star lock check uses the previous total.
      aktiverPreview.SetContent(blockDatas[blockDataIndex].name,
      blockDatas[blockDataIndex].maxSteine,
      blockDatas[blockDataIndex].recordSteine,
      blockDatas[blockDataIndex].trymode,
      blockDatas[blockDataIndex].minimumStars);

      if (blockDatas[blockDataIndex].recordSteine == blockDatas[blockDataIndex].maxSteine)
      {
        wahsinnsErscheinung.SetActive(true);
      }
    }

    int totalStars = 0;
    for (int i = 0; i < blockDatas.Count; i++)
    {
      int actual = blockDatas[i].recordSteine;
      int full = blockDatas[i].maxSteine;
      if (actual > 0 && full > 0)
      {
        // full / 6 is integer division done before rounding. With 40 blocks the thresholds are 6,
        // 12 and 18, so a record of 13 earns two stars. With fewer than 6 blocks every threshold
        // is 0, so any record above 0 earns three stars.
        int stars1 = Mathf.RoundToInt(full / 6);
        int stars2 = Mathf.RoundToInt(full / 6) * 2;
        int stars3 = Mathf.RoundToInt(full / 6) * 3;
        if (actual >= stars1)
        {
          totalStars++;
          if (actual >= stars2)
          {
            totalStars++;
            if (actual >= stars3)
            {
              totalStars++;
            }
          }
        }
      }
    }
    uiManager.collectedStarsText.text = totalStars.ToString();
    blockManager.collectedStars = totalStars;
  }

  public void PreviewLeft()
  {
    wahsinnsErscheinung.SetActive(false);

    // Wraps from the first level to the last, then saves the new index so that Start resumes here.
    blockDataIndex--;
    if (blockDataIndex == -1)
    {
      blockDataIndex = blockDatas.Count - 1;
    }
    PlayerPrefs.SetInt("lastBlockDataIndex", blockDataIndex);
    string crumbs = "";
    for (int i = 0; i < blockDatas.Count; i++)
    {
      if (i == 10)
      {
        crumbs += "<br>";
      }
      if (i == blockDataIndex)
      {
        crumbs += "[o]";
      }
      else
      {
        crumbs += "o";
      }
    }
    breadcrump.text = crumbs;

    // The hidden panel receives the new level before the tweens bring it into view.
    zweiterPreview.SetContent(blockDatas[blockDataIndex].name,
    blockDatas[blockDataIndex].maxSteine,
    blockDatas[blockDataIndex].recordSteine,
    blockDatas[blockDataIndex].trymode,
    blockDatas[blockDataIndex].minimumStars);


    if (blockDatas[blockDataIndex].recordSteine == blockDatas[blockDataIndex].maxSteine)
    {
      wahsinnsErscheinung.SetActive(true);
    }


    // Over 0.75 s the visible panel slides to x 430 and shrinks to nothing, while the hidden one
    // jumps to -430, then slides to 0 at full scale. The tweens are bound to the transforms, so
    // the swap below only changes which panel the next call treats as visible.
    swipeRightTimeline.Play();
    aktiverPreview.gameObject.transform.DOLocalMoveX(430, 0.75f, false).SetEase(Ease.OutSine);

    aktiverPreview.gameObject.transform.DOScale(0, 0.75f).SetEase(Ease.OutSine);

    zweiterPreview.gameObject.transform.DOLocalMoveX(-430, 0, false).SetEase(Ease.OutSine);
    zweiterPreview.gameObject.transform.DOLocalMoveX(0, 0.75f, false).SetEase(Ease.OutSine);

    zweiterPreview.gameObject.transform.DOScale(1, 0.75f).SetEase(Ease.OutSine);
    if (aktiverPreview == previewTemplate1)
    {
      aktiverPreview = previewTemplate2;
      zweiterPreview = previewTemplate1;
    }
    else
    {
      aktiverPreview = previewTemplate1;
      zweiterPreview = previewTemplate2;
    }

    blockManager.CreateWorld(
      blockDatas[blockDataIndex].serializedBlockIds,
      blockDatas[blockDataIndex].serializedPositions,
      blockDatas[blockDataIndex].serializedRotations,
      blockDatas[blockDataIndex].materialMapping,
      blockDatas[blockDataIndex].previewSpriteSetIndex);
    uiManager.CheckPlayButtonVisibility(blockDatas[blockDataIndex].trymode, blockDatas[blockDataIndex].minimumStars);
    soundManager.PlayFXSoundUiTap();
  }

  public void PreviewRight()
  {
    wahsinnsErscheinung.SetActive(false);
    // Mirrors PreviewLeft: it wraps from the last level to 0 and moves the panels the opposite
    // way.
    blockDataIndex++;
    if (blockDataIndex == blockDatas.Count)
    {
      blockDataIndex = 0;
    }
    PlayerPrefs.SetInt("lastBlockDataIndex", blockDataIndex);
    string crumbs = "";
    for (int i = 0; i < blockDatas.Count; i++)
    {
      if (i == 10)
      {
        crumbs += "<br>";
      }
      if (i == blockDataIndex)
      {
        crumbs += "[o]";
      }
      else
      {
        crumbs += "o";
      }
    }
    breadcrump.text = crumbs;

    zweiterPreview.SetContent(blockDatas[blockDataIndex].name,
    blockDatas[blockDataIndex].maxSteine,
    blockDatas[blockDataIndex].recordSteine,
    blockDatas[blockDataIndex].trymode,
    blockDatas[blockDataIndex].minimumStars);


    if (blockDatas[blockDataIndex].recordSteine == blockDatas[blockDataIndex].maxSteine)
    {
      wahsinnsErscheinung.SetActive(true);
    }

    swipeLeftTimeline.Play();
    aktiverPreview.gameObject.transform.DOLocalMoveX(-430, 0.75f, false).SetEase(Ease.OutSine);

    aktiverPreview.gameObject.transform.DOScale(0, 0.75f).SetEase(Ease.OutSine);

    zweiterPreview.gameObject.transform.DOLocalMoveX(430, 0, false).SetEase(Ease.OutSine);
    zweiterPreview.gameObject.transform.DOLocalMoveX(0, 0.75f, false).SetEase(Ease.OutSine);
    zweiterPreview.gameObject.transform.DOScale(1, 0.75f).SetEase(Ease.OutSine);
    if (aktiverPreview == previewTemplate1)
    {
      aktiverPreview = previewTemplate2;
      zweiterPreview = previewTemplate1;
    }
    else
    {
      aktiverPreview = previewTemplate1;
      zweiterPreview = previewTemplate2;
    }
    blockManager.CreateWorld(
      blockDatas[blockDataIndex].serializedBlockIds,
      blockDatas[blockDataIndex].serializedPositions,
      blockDatas[blockDataIndex].serializedRotations,
      blockDatas[blockDataIndex].materialMapping,
      blockDatas[blockDataIndex].previewSpriteSetIndex);
    uiManager.CheckPlayButtonVisibility(blockDatas[blockDataIndex].trymode, blockDatas[blockDataIndex].minimumStars);
    soundManager.PlayFXSoundUiTap();
  }
}
