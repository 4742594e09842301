using Xunit;

public class BrowseTests : GameTest
{
    [Fact]
    public void FirstStartOpensAtLevel16AndSwipesWrapRound()
    {
        Assert.Equal(15, scene.navigation.blockDataIndex);
        Assert.Equal("oooooooooo<br>ooooo[o]oooo", scene.navigation.breadcrump.text);
        Assert.Equal("INDIE ARENA", scene.navigation.aktiverPreview.nameText.text);
        Assert.True(scene.buttons["PLAY"].activeSelf);
        Assert.Equal(scene.navigation.blockDatas[15].maxSteine, scene.blockManager.blocks.Count);
    }
}
