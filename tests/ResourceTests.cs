/*
 * Checks Resource and LimitedResource arithmetic on plain objects, with no scene loaded.
 */
using Xunit;

public class ResourceTests
{
    [Fact]
    public void IncreaseAddsTheBonusThenMultiplies()
    {
        var beer = new Resource { additiveBonus = 3, multiplicativeBonus = 2 };
        // The bonus is added first: (2 + 3) × 2 = 10.
        beer.Increase(2);
        Assert.Equal(10, beer.CurrentValue);
    }

    [Fact]
    public void LimitedResourceStopsAtTheCapOfItsCurrentLevel()
    {
        var levels = new LimitedResourceLevels { maxAmount = new[] { 10f, 20f, 40f, 80f } };
        var water = new LimitedResource(levels);
        // 15 is above the level-0 cap of 10, and after one level up the cap is 20.
        water.Increase(15);
        Assert.Equal(10, water.CurrentValue);
        levels.IncreaseLevel();
        water.Increase(15);
        Assert.Equal(20, water.CurrentValue);
    }
}
