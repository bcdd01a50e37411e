/*
 * Plays the brewery level through text commands and checks the mortar minigame end to end, then
 * checks the multiplier formula on settings built in memory. The end-to-end test follows one run:
 * the mortar reports disabled until GingerButton is pressed and time passes, then each click
 * spends yeast and water and adds multiplied beer, and an idle wait returns the bonuses to
 * neutral. The second test needs no scene, because it resets the state straight from its settings.
 */
using UnityEngine;
using Xunit;

public class MinigameTests
{
    [Fact]
    public void ARunSpendsResourcesMakesBeerWithTheMultiplierAndDrainsBackToIdle()
    {
        Play.Level();
        var output = Play.Run("press MortarButton", "click Mortar");
        var mortar = Play.Get<Mortar>("Mortar");
        Assert.Contains("sound mortar disabled", output);
        Assert.False(mortar.IsMinigameRunning);

        // Whole seconds: the next ticks are a second away.
        Play.Run("press GingerButton", "wait 10");
        Assert.Contains("sound mortar start", Play.Run("click Mortar"));
        Assert.True(mortar.IsMinigameRunning);

        var yeast = Play.Resources.Yeast.CurrentValue;
        var water = Play.Resources.Water.CurrentValue;
        Play.Run("click Mortar");
        var state = ScriptableObjectManager.minigameSettings.stateData;
        Assert.True(state.CurrentMultiplier > 1);
        // (beer click production at level 1 + beer on click) x multiplier
        var first = (2 + 1) * state.CurrentMultiplier;
        Assert.Equal(first, Play.Resources.Beer.CurrentValue, 3);
        // Each click costs 2 yeast and 2 water.
        Assert.Equal(yeast - 2, Play.Resources.Yeast.CurrentValue);
        Assert.Equal(water - 2, Play.Resources.Water.CurrentValue);
        Play.Run("click Mortar");
        // The second click adds more beer than the first, so the multiplier grew between them.
        Assert.True(Play.Resources.Beer.CurrentValue - first > first);

        output = Play.Run("click Mortar", "click Mortar", "click Mortar", "click Mortar");
        Assert.Equal(0, Play.Resources.Yeast.CurrentValue);
        Assert.Contains("sound mortar disabled", output);
        // Six clicks followed the reading but water fell only five times, since yeast ran out
        // after the fifth and the sixth found the mortar disabled.
        Assert.Equal(water - 2 * 5, Play.Resources.Water.CurrentValue);

        Play.Run("wait 15");
        Assert.False(mortar.IsMinigameRunning);
        // After 15 idle seconds the run is over and Beer's bonuses are back to their neutral
        // values of 0 and 1.
        Assert.Equal(0, Play.Resources.Beer.additiveBonus);
        Assert.Equal(1, Play.Resources.Beer.multiplicativeBonus);
        Assert.Contains("sound mortar start", Play.Run("click Mortar"));

        // A run ends at the final stage, and the next drains one step at once, then one each 0.25 s.
        Play.Run("wait 40", "click Mortar");
        // The cap of 20 clicks ends a run that never finishes, which then fails at the next
        // assertion instead of looping.
        for (int i = 0; i < 20 && mortar.IsMinigameRunning; i++)
            Play.Run("click Mortar");
        Assert.False(mortar.IsMinigameRunning);
        Play.Run("click Mortar", "wait 1");
        // From the full level of 10, one step drains on the click and four more in one second at
        // 0.25 s each.
        Assert.Equal(10 - 1 - 4, state.CurrentProgressBarLevel);
    }

    [Fact]
    public void TheMultiplierGoesFromThisStagesMinimumToTheNextsAcrossTheStage()
    {
        var settings = ScriptableObject.CreateInstance<MinigameSettings>();
        settings.levelSettings = new MinigameLevels { minMultiplier = new[] { 1f, 2, 3, 4 } };
        settings.progressBarStages = new[] { 0f, 20, 40, 60 };
        settings.ProgressBarIncreaseOnClick = 5;
        settings.progressBarStaringPoint = 5;
        var state = ScriptableObject.CreateInstance<MinigameStateData>();
        state.Reset(settings);

        // The bar starts at 5 and adding 5 makes 10, halfway through stage 0 (0 to 20), so the
        // multiplier is 1 + 0.5 × (2 - 1) = 1.5.
        state.increaseProgress(5);
        Assert.Equal(0, state.CurrentStage);
        Assert.Equal(1.5f, state.CurrentMultiplier);
        // Adding 15 more makes 25, a quarter of the way through stage 1 (20 to 40), so the
        // multiplier is 2 + 0.25 × (3 - 2) = 2.25.
        state.increaseProgress(15);
        Assert.Equal(1, state.CurrentStage);
        Assert.Equal(2.25f, state.CurrentMultiplier);
    }
}
