/*
 * Plays rounds of level 15, the seven-block level a fresh run opens, from PLAY through removals,
 * falls, the joker, pause, replay and home. Blocks are found through blockStartReferences, the
 * level's fixed slots, while blockManager.blocks holds the play order that the preview and the
 * joker work on. Records are stored per level under recordSteine_level_ plus the level index, and
 * stars and jokers follow from them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>A round from PLAY to game over, the joker, pause, replay and home.</summary>
public class RoundTests : GameTest
{
    string Sprite(GameObject preview) => preview.GetComponent<Image>().sprite.name;
    /// <summary>
    /// The fall command takes a one-based slot number, so the first active block's index in
    /// blockStartReferences is shifted by one.
    /// </summary>
    void FallOne() => Do("fall " + (blockManager.blockStartReferences.IndexOf(Blocks(id => true)[0]) + 1));
    /// <summary>
    /// Preview sprites are named brick plus the block type id, so this is the sprite expected for
    /// the block at that place in the play order.
    /// </summary>
    string Brick(int index) => "brick" + blockManager.blocks[index].GetComponent<BlockController>().blockID;

    [Fact]
    public void PlayOpensTheRoundPausedAndThePauseButtonStartsIt()
    {
        // A stored record of 1 earns one star, which is one joker; the thresholds 7/6, 14/6 and
        // 21/6 truncate to 1, 2 and 3.
        PlayerPrefs.SetInt("recordSteine_level_15", 1);
        Run();
        Do("press PLAY");
        Assert.Equal("pause", ui.navigationState);
        Assert.True(blockManager.paused);
        Assert.Equal("Record : 1", ui.recordTextPause.GetComponent<TMPro.TextMeshProUGUI>().text);
        Assert.Equal(new[] { "1", "2", "3" }, new[] { ui.einSternAnzahl.text, ui.zweiSternAnzahl.text, ui.dreiSternAnzahl.text });
        Assert.Equal("1", ui.jokerAnzahlGame.text);
        Assert.All(blockManager.blocks, b => Assert.True(b.GetComponent<Rigidbody>().isKinematic));

        Do("press pause", "wait 1.1");
        Assert.Equal("game", ui.navigationState);
        Assert.False(blockManager.paused);
        Assert.True(blockManager.startDelay);
        Assert.All(blockManager.blocks, b => Assert.False(b.GetComponent<Rigidbody>().isKinematic));
        Assert.Equal(Brick(0), Sprite(ui.nextPreview));
        Assert.Equal(Brick(1), Sprite(ui.nextNextPreview));
        Assert.Equal(1, ui.nextPreview.transform.localScale.x, 3);
    }

    [Fact]
    public void ATapRemovesOnlyABlockOfThePreviewedTypeAndWaitsForThePreview()
    {
        Run();
        Do("tap " + At(blockManager.blockStartReferences[6]));
        Assert.Equal(7, Blocks(id => true).Length);

        StartRound();
        var other = Blocks(id => id != blockManager.currentSpriteIndex).First(Visible);
        Do("tap " + At(other), "wait 1.1");
        Assert.True(other.activeSelf);

        // The type of the second queued block is read before the removal, because the removal
        // advances the queue.
        int next = blockManager.blocks[1].GetComponent<BlockController>().blockID;
        var target = Previewed();
        Do("tap " + At(target));
        Assert.False(target.activeSelf);
        Assert.Equal("1", ui.blocksScreenText.text);
        Assert.True(scene.poof.GetComponent<ParticleSystem>().isPlaying);
        // Until the preview transition ends, taps on blocks of the next type are ignored, so the
        // count stays at six.
        Assert.True(blockManager.previewTransition);
        foreach (var block in Blocks(id => id == next).Where(Visible)) Do("tap " + At(block));
        Assert.Equal(6, Blocks(id => true).Length);

        Do("wait 1.1");
        Assert.Equal("brick" + next, Sprite(ui.nextPreview));
        Assert.False(blockManager.previewTransition);
        Do("press pause");
        foreach (var block in Blocks(id => id == next).Where(Visible)) Do("tap " + At(block));
        Assert.Equal(6, Blocks(id => true).Length);
    }

    [Fact]
    public void RemovingTheLastBlockEndsOnTheCelebrationScreen()
    {
        Run();
        Do("pad connect");
        StartRound();
        // Seven removals empty the level, so the round ends on the celebration timeline rather
        // than game over, stores 7 as the record and awards all three stars.
        for (int i = 0; i < 7; i++) RemovePreviewed();
        Assert.Equal("wahnsinn", ui.navigationState);
        Assert.Same(scene.buttons["HOME"], scene.gamePad.currentButtonNavigation);
        Assert.Equal(1, ui.totalerWahnsinnTimeline.played);
        Assert.Equal(0, ui.gameOverTimeline.played);
        Assert.Equal(7, PlayerPrefs.GetInt("recordSteine_level_15"));
        Assert.Equal("***", ui.sterneProRunde.text);

        Do("press HOME");
        Assert.True(scene.navigation.wahsinnsErscheinung.activeSelf);
    }

    [Fact]
    public void ABlockOnTheGroundEndsTheRoundWithANewRecordAndStars()
    {
        Run();
        StartRound();
        // One removal, then one fallen block: the count of 1 beats the empty record, reaches the
        // first threshold of 1 and gives one collected star.
        RemovePreviewed();
        var fallen = Blocks(id => true)[0];
        FallOne();

        Assert.Equal("gameover", ui.navigationState);
        Assert.Equal("gameover", fallen.GetComponent<MeshRenderer>().material.name);
        Assert.True(scene.flash.GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(1, ui.gameOverTimeline.played);
        Assert.Equal("New record : 1", ui.recordText.GetComponent<TMPro.TextMeshProUGUI>().text);
        Assert.Equal("*", ui.sterneProRunde.text);
        Assert.Equal("1", ui.collectedStarsText.text);
        Assert.All(blockManager.blocks, b => Assert.True(b.GetComponent<Rigidbody>().isKinematic));

        var previewed = Blocks(id => id == blockManager.currentSpriteIndex).First(Visible);
        Do("tap " + At(previewed));
        Assert.True(previewed.activeSelf);
    }

    [Fact]
    public void TheGroundCountsOnlyASecondAfterRelease()
    {
        Run();
        // A fall before a second has passed neither ends the round nor swaps the wood6 material;
        // the same fall after the wait ends it.
        Do("press PLAY", "press pause", "fall 1");
        Assert.Equal("game", ui.navigationState);
        Assert.Equal("wood6", blockManager.blockStartReferences[0].GetComponent<MeshRenderer>().material.name);
        Do("wait 1", "fall 1");
        Assert.Equal("gameover", ui.navigationState);
    }

    [Fact]
    public void ACountThatBeatsOrTiesTheRecordIsStoredElseItIsTheResult()
    {
        // With a record of 1, a round of 0 shows as a result, a round of 1 ties and counts as a
        // new record, and a round of 2 is stored.
        PlayerPrefs.SetInt("recordSteine_level_15", 1);
        Run();
        StartRound();
        Do("fall 1");
        Assert.Equal("Result : 0", ui.recordText.GetComponent<TMPro.TextMeshProUGUI>().text);
        Assert.Equal(1, PlayerPrefs.GetInt("recordSteine_level_15"));

        Do("press replay", "wait 1.1");
        RemovePreviewed();
        FallOne();
        Assert.Equal("New record : 1", ui.recordText.GetComponent<TMPro.TextMeshProUGUI>().text);

        Do("press replay", "wait 1.1");
        RemovePreviewed();
        RemovePreviewed();
        FallOne();
        Assert.Equal("New record : 2", ui.recordText.GetComponent<TMPro.TextMeshProUGUI>().text);
        Assert.Equal("Record : 2", ui.recordTextPause.GetComponent<TMPro.TextMeshProUGUI>().text);
        Assert.Equal(2, PlayerPrefs.GetInt("recordSteine_level_15"));
    }

    [Fact]
    public void StarsAreAwardedAtOneTwoAndThreeSixthsOfTheLevel()
    {
        // Records of 10 on levels 0 to 4 give 15 collected stars, three per level;
        // lastBlockDataIndex 6 makes PLAY open a level whose thresholds are 2, 4 and 6.
        for (int level = 0; level < 5; level++) PlayerPrefs.SetInt("recordSteine_level_" + level, 10);
        PlayerPrefs.SetInt("indie-arena-booth-special-seen", 1);
        PlayerPrefs.SetInt("lastBlockDataIndex", 6);
        Run();
        Assert.Equal("15", ui.collectedStarsText.text);
        Do("press PLAY", "press pause", "wait 1.1");
        Assert.Equal(new[] { "2", "4", "6" }, new[] { ui.einSternAnzahl.text, ui.zweiSternAnzahl.text, ui.dreiSternAnzahl.text });

        // Each pair is a removal count and the stars it must earn: 1 stays under the threshold of
        // 2. Replay resets the count, so each round removes from zero, one block at a time.
        foreach (var (removed, stars) in new[] { (1, ""), (2, "*"), (4, "**"), (6, "***") })
        {
            while (ui.blocks < removed) { int before = ui.blocks; RemovePreviewed(); Assert.Equal(before + 1, ui.blocks); }
            FallOne();
            Assert.Equal(stars, ui.sterneProRunde.text);
            Do("press replay", "wait 1.1");
        }
        // Only the best round counts per level: three stars lift the total from 15 to 18, not the
        // 21 that adding 1, 2 and 3 stars would give.
        Assert.Equal("18", ui.collectedStarsText.text);
    }

    [Fact]
    public void TheJokerSendsTheCurrentBlockToTheEndUntilNoneIsLeft()
    {
        Run();
        StartRound();
        var current = blockManager.blocks[0];
        // The joker moves the current block to the end of the play order, so the preview shows the
        // new first block and the single joker is used up.
        Do("press joker", "wait 1.1");
        Assert.Same(current, blockManager.blocks.Last());
        Assert.Equal(Brick(0), Sprite(ui.nextPreview));
        Assert.Equal("0", ui.jokerAnzahlGame.text);

        var order = blockManager.blocks.ToList();
        Do("press joker", "wait 1.1");
        Assert.Equal(order, blockManager.blocks);
        Assert.Equal(0, ui.jokerProRunde);
        Assert.Equal("0", ui.jokerAnzahlPause.text);
    }

    [Fact]
    public void EachCollectedStarIsAJoker()
    {
        // A record of 3 reaches the top threshold of 3 for three stars, so the round starts with
        // three jokers.
        PlayerPrefs.SetInt("recordSteine_level_15", 3);
        Run();
        StartRound();
        Assert.Equal("3", ui.jokerAnzahlGame.text);
        Do("press joker");
        Assert.Equal("2", ui.jokerAnzahlGame.text);
    }

    [Fact]
    public void PauseFreezesReplayRestartsAndHomeGoesBackToTheBrowser()
    {
        Run();
        StartRound();
        RemovePreviewed();
        Do("press pause");
        Assert.True(blockManager.paused);
        Assert.All(blockManager.blocks, b => Assert.True(b.GetComponent<Rigidbody>().isKinematic));
        Assert.Equal(0, ui.nextPreview.transform.localScale.x);

        Do("press replay", "wait 1.1");
        Assert.Equal("game", ui.navigationState);
        Assert.Equal("0", ui.blocksScreenText.text);
        Assert.Equal(7, Blocks(id => true).Length);
        Assert.Equal(0, blockManager.currentBlockIndex);
        Assert.False(blockManager.paused);

        // HOME must return a moved slot to its start position.
        blockManager.blockStartReferences[0].transform.position = new Vector3(5, 5, 5);
        Do("press HOME");
        Assert.Equal("home", ui.navigationState);
        Assert.True(ui.home);
        Assert.Equal(new Vector3(0, 0.5f, -1), blockManager.blockStartReferences[0].transform.position);
        Assert.Equal(10, blockManager.cameraRotation.speed);
        Assert.Equal(10, blockManager.Logo3D.GetComponent<Rotation>().speed);
        Assert.All(blockManager.blocks, b => Assert.True(b.GetComponent<Rigidbody>().isKinematic));
    }
}
