/*
 * Fills one level preview panel. It writes the localized lock messages and, for each level, shows
 * one of three things: the record with up to three highlighted stars, a star requirement, or a
 * full-version lock. NavigationManager calls SetTexte and SetContent on two of these panels. The
 * star colouring also reads NavigationManager's current index, so that index must already point to
 * the level passed in.
 */
using UnityEngine;
using TMPro;
using DG.Tweening;


public class PreviewController : MonoBehaviour
{
  public NavigationManager navigationManager;
  public BlockManager blockManager;
  public TextMeshProUGUI nameText;
  public TextMeshProUGUI scoreText;
  public TextMeshProUGUI stern1;
  public TextMeshProUGUI stern2;
  public TextMeshProUGUI stern3;
  public GameObject notification;
  public GameObject lockerText;
  public GameObject moreStarsText;
  public GameObject stars;
  public GameObject starsCountText;
  // Start is called before the first frame update
  void Start()
  {

  }
  /// <summary>
  /// Only changes the text content; SetContent decides which of these objects is visible.
  /// </summary>
  public void SetTexte(string moreStars, string notAvailable)
  {
    moreStarsText.GetComponent<TextMeshProUGUI>().text = moreStars;
    lockerText.GetComponent<TextMeshProUGUI>().text = notAvailable;
  }
  public void SetContent(string name, int maxBlocks, int recordBlocks, bool trymode, int minimumStars)
  {
    nameText.text = name;


    // There are three exclusive states. trymode shows the full-version lock regardless of stars.
    // Otherwise, enough collected stars show the score and stars, and too few show the required
    // star count.
    if (!trymode)
    {


      if (blockManager.collectedStars >= minimumStars)
      {

        nameText.gameObject.SetActive(true);

        scoreText.text = recordBlocks + "/" + maxBlocks;
        scoreText.gameObject.SetActive(true);
        notification.SetActive(false);
        lockerText.SetActive(false);
        moreStarsText.SetActive(false);
        stars.SetActive(false);
        starsCountText.SetActive(false);
        stern1.gameObject.SetActive(true);
        stern2.gameObject.SetActive(true);
        stern3.gameObject.SetActive(true);
        stern1.color = Color.white;
        stern2.color = Color.white;
        stern3.color = Color.white;
        // The thresholds come from the current level's maxSteine using integer division, not from
        // the maxBlocks argument. For example, with 40 blocks and a record of 13, the first two
        // stars get the highlight colour and the third stays white.
        if (Mathf.RoundToInt(navigationManager.blockDatas[navigationManager.blockDataIndex].maxSteine / 6) <= recordBlocks)
        {
          stern1.color = new Color32(255, 203, 0, 255);


          if (Mathf.RoundToInt(navigationManager.blockDatas[navigationManager.blockDataIndex].maxSteine / 6) * 2 <= recordBlocks)
          {
            stern2.color = new Color32(255, 203, 0, 255);
            if (Mathf.RoundToInt(navigationManager.blockDatas[navigationManager.blockDataIndex].maxSteine / 6) * 3 <= recordBlocks)
            {
              stern3.color = new Color32(255, 203, 0, 255);
            }

          }

        }
      }
      else
      {
        // This is the star-locked state: the score and stars are hidden, and minimumStars is
        // written into starsCountText.
        nameText.gameObject.SetActive(true);
        scoreText.gameObject.SetActive(false);
        notification.SetActive(false);
        lockerText.SetActive(false);
        stern1.gameObject.SetActive(false);
        stern2.gameObject.SetActive(false);
        stern3.gameObject.SetActive(false);
        moreStarsText.SetActive(true);
        stars.SetActive(true);
        starsCountText.GetComponent<TextMeshProUGUI>().text = minimumStars.ToString();
        starsCountText.SetActive(true);
      }


    }
    else
    {
      nameText.gameObject.SetActive(true);
      notification.SetActive(true);
      lockerText.SetActive(true);
      moreStarsText.SetActive(false);
      scoreText.gameObject.SetActive(false);
      stern1.gameObject.SetActive(false);
      stern2.gameObject.SetActive(false);
      stern3.gameObject.SetActive(false);
      stars.SetActive(false);
      starsCountText.SetActive(false);
    }
  }
}
