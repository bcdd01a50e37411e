/*
 * Checks in the brewery level when each rabbit appears and how its animator condition changes. The
 * yeast rabbit appears after the first second, and the ginger rabbit only once GingerButton is
 * pressed and another second passes.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RabbitTests
{
    [Fact]
    public void ARabbitShowsWhenItsResourceChangesAtItsUpgradeLevel()
    {
        Play.Level();
        Assert.Null(GameObject.Find("YeastRabbit"));
        Play.Run("wait 1");
        Assert.NotNull(GameObject.Find("YeastRabbit"));
        Assert.Null(GameObject.Find("GingerRabbit"));
        Play.Run("press GingerButton", "wait 1");
        Assert.NotNull(GameObject.Find("GingerRabbit"));
        Assert.Equal(4, RabbitManager.Instance.Rabbits.Count);
    }

    [Fact]
    public void RabbitsChangeStateEveryChangeRateAndTheYeastRabbitNeverIdles()
    {
        Play.Level();
        Play.Run("press GingerButton", "wait 1");
        var yeast = new HashSet<int>();
        var ginger = new HashSet<int>();
        // Forty half-second samples cover twenty seconds, so each rabbit can show every condition
        // it cycles through.
        for (int i = 0; i < 40; i++)
        {
            Play.Run("wait 0.5");
            yeast.Add(Play.Get<Animator>("YeastRabbit").GetInteger("condition"));
            ginger.Add(Play.Get<Animator>("GingerRabbit").GetInteger("condition"));
        }
        Assert.DoesNotContain((int)ANIMATION_STATE.IDLE, yeast);
        Assert.Equal(2, yeast.Count);
        Assert.Equal(3, ginger.Count);
    }
}
