using UnityEngine;
using Xunit;

public class SaveTests
{
    [Fact]
    public void ExampleLevelAddsCoinsAndSavesTheNextLevel()
    {
        Play.Scene();
        Level level = new Level();
        level.Run(4);
        Assert.Equal(-7.79f, level.Hero.transform.position.x);
        level.Cross();
        level.Run(1);
        PlayerData saved = Play.Saved();
        Assert.Equal(40, saved.PlayerCoins);
        Assert.Equal(12, saved.PlayerLevel);
    }
}
