/*
 * Drives the level browser with GameTest's Run and Do, then reads what it shows: the level index,
 * the breadcrumb text, the preview card's name, score, notices and star colours, whether PLAY is
 * visible, and the blocks built for the previewed level. Some tests store PlayerPrefs values
 * before the first Run so the browser starts from saved records and a saved position. A second Run
 * in the same test starts again from whatever the first run left stored.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The level browser.</summary>
public class BrowseTests : GameTest
{
    [Fact]
    public void FirstStartOpensAtLevel16AndLaterStartsAtTheLastLevelViewed()
    {
        // With nothing stored, the browser opens at index 15. The breadcrumb puts that level in
        // brackets as the sixth mark of the second row of ten, so 10 + 5 = 15.
        Run();
        Assert.Equal(15, scene.navigation.blockDataIndex);
        Assert.Equal("oooooooooo<br>ooooo[o]oooo", scene.navigation.breadcrump.text);
        Assert.Equal("INDIE ARENA", scene.navigation.aktiverPreview.nameText.text);
        Assert.Equal("0/7", scene.navigation.aktiverPreview.scoreText.text);
        Assert.True(scene.buttons["PLAY"].activeSelf);

        Do("press previewRight");
        Assert.Equal("Roller coaster", scene.navigation.aktiverPreview.nameText.text);
        // After one swipe right to 16, running again reopens at 16, so the level viewed last is
        // remembered between runs.
        Run();
        Assert.Equal(16, scene.navigation.blockDataIndex);
        Assert.Equal("oooooooooo<br>oooooo[o]ooo", scene.navigation.breadcrump.text);
    }

    [Fact]
    public void SwipesWrapRoundAtBothEnds()
    {
        Run();
        // Four swipes go from 15 to 19, the last of the twenty marks. One more wraps to 0, and a
        // swipe left from 0 wraps back to 19.
        Do("press previewRight", "press previewRight", "press previewRight", "press previewRight");
        Assert.Equal("oooooooooo<br>ooooooooo[o]", scene.navigation.breadcrump.text);
        Do("press previewRight");
        Assert.Equal(0, scene.navigation.blockDataIndex);
        Assert.Equal("[o]ooooooooo<br>oooooooooo", scene.navigation.breadcrump.text);
        Do("press previewLeft");
        Assert.Equal(19, scene.navigation.blockDataIndex);
    }

    [Fact]
    public void CreateWorldBuildsTheLevelsBlocksFromItsThreeStrings()
    {
        Run();
        var built = blockManager.blockStartReferences;
        // Level 15 builds seven blocks. Their IDs, positions, y rotation, material name and
        // kinematic flag are checked against the level's data.
        Assert.Equal(new[] { 6, 7, 8, 6, 7, 8, 6 }, built.Select(b => b.GetComponent<BlockController>().blockID));
        Assert.Equal(new Vector3(0, 0.5f, -1), built[0].transform.position);
        Assert.Equal(new Vector3(-1, 1.5f, 0), built[3].transform.position);
        Assert.Equal(90, built[3].transform.rotation.eulerAngles.y, 2);
        Assert.Equal("wood7", built[1].GetComponent<MeshRenderer>().material.name);
        Assert.All(built, b => Assert.True(b.GetComponent<Rigidbody>().isKinematic));
        // Ordering both lists by hash code compares them as sets, so blockStartReferences and
        // blocks must hold the same objects in any order.
        Assert.Equal(built.OrderBy(b => b.GetHashCode()), blockManager.blocks.OrderBy(b => b.GetHashCode()));

        var old = built[0];
        Do("press previewRight");
        Assert.Equal(8, blockManager.blocks.Count);
        // The next level builds 8 blocks, and the old block now tests false, as a destroyed object
        // does.
        Assert.False(old);
    }

    [Fact]
    public void CardShowsTheTrialNoticeOrTheStarsNeededAndPlayOnlyOnAPlayableLevel()
    {
        Run();
        // Two swipes from 15 reach 17. That level is trial-locked, so the notice shows, the score
        // hides, PLAY hides, and pressing PLAY still leaves navigation at home.
        Do("press previewRight", "press previewRight");
        var card = scene.navigation.aktiverPreview;
        Assert.True(card.lockerText.activeSelf);
        Assert.Equal("Only playable in the full version.", card.lockerText.GetComponent<TMPro.TextMeshProUGUI>().text);
        Assert.False(card.scoreText.gameObject.activeSelf);
        Assert.False(scene.buttons["PLAY"].activeSelf);
        Do("press PLAY");
        Assert.Equal("home", ui.navigationState);

        // Three more swipes go 18, 19 and then wrap to 0, a playable level, so its score and PLAY
        // show again.
        Do("press previewRight", "press previewRight", "press previewRight");
        Assert.Equal(0, scene.navigation.blockDataIndex);
        Assert.True(scene.navigation.aktiverPreview.scoreText.gameObject.activeSelf);
        Assert.True(scene.buttons["PLAY"].activeSelf);

        // Index 1 needs one star more than has been collected. It shows the stars-needed notice
        // with "1", not the trial notice, and PLAY stays hidden.
        Do("press previewRight");
        card = scene.navigation.aktiverPreview;
        Assert.True(card.moreStarsText.activeSelf);
        Assert.Equal("1", card.starsCountText.GetComponent<TMPro.TextMeshProUGUI>().text);
        Assert.False(card.lockerText.activeSelf);
        Assert.False(scene.buttons["PLAY"].activeSelf);
    }

    [Fact]
    public void StarsTurnGoldBySixthsAndUnlockLevels()
    {
        // A record of 2 stars on level 15 and a saved index of 2. The collected total reads 2, and
        // PLAY shows at index 2 but not at index 3.
        PlayerPrefs.SetInt("recordSteine_level_15", 2);
        PlayerPrefs.SetInt("indie-arena-booth-special-seen", 1);
        PlayerPrefs.SetInt("lastBlockDataIndex", 2);
        Run();
        Assert.Equal("2", ui.collectedStarsText.text);
        Assert.True(scene.buttons["PLAY"].activeSelf);
        Do("press previewRight");
        Assert.False(scene.buttons["PLAY"].activeSelf);

        // Twelve more swipes go from 3 to 15, which shows its stored 2/7: the first two stars are
        // gold and the third is white.
        for (int i = 0; i < 12; i++) Do("press previewRight");
        var card = scene.navigation.aktiverPreview;
        Assert.Equal("2/7", card.scoreText.text);
        Assert.Equal(Gold, card.stern1.color);
        Assert.Equal(Gold, card.stern2.color);
        Assert.Equal(Color.white, card.stern3.color);
    }

    [Fact]
    public void ALevelClearedCompletelyShowsTheCelebration()
    {
        // With all 7 stars on level 15, the celebration object shows on that card only. It hides
        // after a swipe away and returns after a swipe back.
        PlayerPrefs.SetInt("recordSteine_level_15", 7);
        Run();
        Assert.True(scene.navigation.wahsinnsErscheinung.activeSelf);
        Do("press previewRight");
        Assert.False(scene.navigation.wahsinnsErscheinung.activeSelf);
        Do("press previewLeft");
        Assert.True(scene.navigation.wahsinnsErscheinung.activeSelf);
    }
}
