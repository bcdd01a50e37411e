/*
 * Plays the brewery level end to end. Each test loads it, feeds typed commands through Play.Run
 * and reads the printed output, then checks resource values, sounds, sprites, button text and
 * which objects are visible. Waits are whole seconds, and every expected amount is a sum worked
 * from the per-level settings built for the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    [Fact]
    public void ClickAddsItsClickProductionAndPlaysTheClickSound()
    {
        Play.Level();
        var output = Play.Run("click Water", "click Water");
        // Two clicks at water's level 0 production of 3 give 6.
        Assert.Equal(2 * 3, Play.Resources.Water.CurrentValue);
        Assert.Equal(2, Play.Count(output, "sound Water click"));

        output = Play.Run("click Ginger");
        // Ginger's level 0 cap is 0, so the click adds nothing but still plays its sound.
        Assert.Equal(0, Play.Resources.Ginger.CurrentValue);
        Assert.Contains("sound Ginger click", output);
    }

    [Fact]
    public void EachSecondAddsTheTickProductionUpToTheCapWithTheLevelSprite()
    {
        Play.Level();
        Play.Run("wait 3");
        Assert.Equal(3 * 1, Play.Resources.Yeast.CurrentValue);
        Assert.Equal(3 * 2, Play.Resources.Water.CurrentValue);
        Assert.Equal(0, Play.Resources.Ginger.CurrentValue);

        // Yeast reaches its cap of 50 after 50 s; level 1 raises the cap to 100 and the tick to 2
        // a second, so the next 60 s stop at 100.
        Play.Run("wait 47", "press YeastButton", "wait 60");
        Assert.Equal(100, Play.Resources.Yeast.CurrentValue);
        Assert.Equal("Yeast level 1", Play.Get<SpriteRenderer>("Yeast").sprite.name);
        Assert.Equal("Ginger level 0", Play.Get<SpriteRenderer>("Ginger").sprite.name);
    }

    [Fact]
    public void UpgradeRaisesTheLevelUpToThreeAndPlaysTheUpgradeOnce()
    {
        Play.Level();
        // 29 s at 2 a second is 58, short of the level 0 cap of 60, so the press is refused.
        Assert.Contains("sound WaterButton disabled", Play.Run("wait 29", "press WaterButton"));
        Assert.Equal(0, Play.Resources.waterSettings.currentLevel);

        var output = Play.Run("wait 1", "press WaterButton");
        Assert.True(Play.Get<ParticleSystem>("WaterEffect").isPlaying);
        output += Play.Run("click Water", "wait 1");
        Assert.Equal(1, Play.Resources.waterSettings.currentLevel);
        Assert.Equal(1, Play.Count(output, "sound Water upgrade"));
        Assert.False(Play.Get<ParticleSystem>("WaterEffect").isPlaying);
        // Water is full at 60, then gets one click at level 1 (4) and one second's tick (3).
        Assert.Equal(60 + 4 + 3, Play.Resources.Water.CurrentValue);
        // The button now shows the level 1 cap.
        Assert.Equal("120", Play.Get<ButtonUI>("WaterButton").buttonText.text);

        // 67 + 20·3 = 127 reaches 120; 30 s at 4 a second reaches the cap of 240; 48 s at 5 fills
        // 480; level 3 is the top, so only two more upgrades sound.
        output = Play.Run("wait 20", "press WaterButton", "wait 30", "press WaterButton", "wait 48", "press WaterButton");
        Assert.Equal(3, Play.Resources.waterSettings.currentLevel);
        Assert.Equal(2, Play.Count(output, "sound Water upgrade"));
    }

    [Fact]
    public void TheScreenShowsValueOverCapAfterEachClickAndTick()
    {
        Play.Level();
        // 2/50 = 0.04, then 3/50 = 0.06, then 50/100 = 0.5 after the upgrade, which leaves the
        // yeast at 50.
        Assert.Contains("YeastFillBar fill 0.04 \"Yeast\" \"2/50\"", Play.Run("click Yeast", "show"));
        Assert.Contains("YeastFillBar fill 0.06 \"Yeast\" \"3/50\"", Play.Run("wait 1", "show"));
        Assert.Contains("YeastFillBar fill 0.5 \"Yeast\" \"50/100\"", Play.Run("wait 47", "press YeastButton", "show"));
    }

    [Fact]
    public void MortarButtonShowsTheMortarThenReadsMaxAndLocks()
    {
        Play.Level();
        Assert.Null(GameObject.Find("Mortar"));
        Play.Run("press MortarButton");
        Assert.NotNull(GameObject.Find("Mortar"));
        // The first press shows the mortar, and the text then reads 30, the beer cap at level 1.
        Assert.Equal("30", Play.Get<ButtonUI>("MortarButton").buttonText.text);

        StructureManager.Instance.addBeer(100);
        Play.Run("press MortarButton", "press MortarButton");
        Assert.Equal("MAX", Play.Get<ButtonUI>("MortarButton").buttonText.text);
        Assert.False(Play.Get<Button>("MortarButton").interactable);
    }

    [Fact]
    public void MortarButtonRefusesUntilBeerReachesTheBeerCap()
    {
        Play.Level();
        Play.Run("press MortarButton");
        // 29 is one short of that cap of 30.
        StructureManager.Instance.addBeer(29);
        var output = Play.Run("press MortarButton");
        Assert.Contains("sound MortarButton disabled", output);
        Assert.Equal(1, Play.Resources.beerSettings.currentLevel);
    }

    [Fact]
    public void ElementsMarkedHideOnStartAreHidden()
    {
        Play.Level();
        Assert.Null(GameObject.Find("SettingsPanel"));
        // Find misses the inactive panel, but UIManager still lists it.
        Assert.Contains(UIManager.UIElements, e => e.gameObject.name == "SettingsPanel" && !e.gameObject.activeSelf);
        Assert.NotNull(GameObject.Find("BeerText"));
    }
}
