using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Active minigame: clicks spend resources to fill the bar, and time drains it.
/// </summary>
public class MinigameRunningState : MinigameState
{
    private UnityEvent progressBarReachedZero = new UnityEvent();
    private UnityEvent progressBarChanged;
    private UnityEvent FinalEvent = new UnityEvent();
    private float acceptedClicks;
    private Coroutine drain;

    public override void EnterState(MinigameStateMachine minigame)
    {
        // Sets initial values for multipliers and progress bar
        minigame.minigameSettings.ResetStateData();

        // Listeners are removed in ExitState, so re-entering does not stack them.
        progressBarReachedZero.AddListener(() => minigame.ChangeState(minigame.IdleState));
        // The drain coroutine ends on its own once the bar reaches zero, and that sends the
        // machine back to idle; ExitState stops it when the run ends another way.
        drain = minigame.StartCoroutine(DecreaseOverTime(minigame));

        // Beer gains a flat bonus for as long as the game runs.
        minigame.currentResources.Beer.additiveBonus = minigame.minigameSettings.CurrentBeerOnClick;

        minigame.minigameSettings.stateData.StartedEvent.Invoke();

        // Cached here so UpdateState and ExitState work on the same event.
        progressBarChanged = minigame.minigameSettings.stateData.ProgressBarLevelChanged;
    }

    /// <summary>
    /// Each update re-adds the listener, so the multiplier sync stays attached.
    /// </summary>
    public override void UpdateState(MinigameStateMachine minigame)
    {
        // If the level of the progress bar changes, the multiplier is adapted
        if (progressBarChanged.GetPersistentEventCount() > 0)
            progressBarChanged.RemoveAllListeners();

        progressBarChanged.AddListener(() =>
        {
            minigame.currentResources.Beer.multiplicativeBonus = minigame.minigameSettings.stateData.CurrentMultiplier;
        });
    }

    public override void ExitState(MinigameStateMachine minigame)
    {
        // The final event fires only when the multiplier ends above the level's maximum.
        if (minigame.currentResources.Beer.multiplicativeBonus > minigame.minigameSettings.CurrentMaxMultiplier)
        {
            FinalEvent.Invoke();
        }

        // Restores neutral beer bonuses: plus 0, times 1.
        minigame.currentResources.Beer.additiveBonus = 0;
        minigame.currentResources.Beer.multiplicativeBonus = 1;
        minigame.minigameSettings.ResetStateData();
        minigame.minigameSettings.stateData.StoppedEvent.Invoke();
        progressBarReachedZero.RemoveAllListeners();
        minigame.StopCoroutine(drain);
        progressBarChanged.RemoveAllListeners();
        FinalEvent.RemoveAllListeners();
        // Reset last, after other state is cleared, ready for the next run.
        acceptedClicks = 0;
    }

    /// <summary>
    /// A failed click consumes nothing and does not move the bar.
    /// </summary>
    public override void OnClick(MinigameStateMachine minigame)
    {
        if (minigame.enoughResourcesForClick())
        {
            // Counted before spending, and FinalBeer reads this count.
            acceptedClicks++;

            // Consumes resources
            minigame.currentResources.Yeast.Decrease(minigame.minigameSettings.CurrentYeastConsumedOnClick);
            minigame.currentResources.Water.Decrease(minigame.minigameSettings.CurrentWaterConsumedOnClick);
            minigame.currentResources.Ginger.Decrease(minigame.minigameSettings.CurrentGingerConsumedOnClick);

            // Increases progress bar
            minigame.minigameSettings.stateData.increaseProgress(minigame.minigameSettings.ProgressBarIncreaseOnClick);

            // Makes beer: the running bonuses turn it into (production + beer on click) x multiplier
            StructureManager.Instance.addBeer(minigame.currentResources.beerSettings.CurrentClickProduction());

            // If the final level is reached, the minigame state changes
            if (minigame.minigameSettings.stateData.CurrentStage == minigame.minigameSettings.progressBarStages.Length - 1)
            {
                minigame.ChangeState(minigame.IdleState);
                return;
            }
        }
        else
        {
            // sound: you should refill resource
            minigame.Sounds.PlayDisabledSound();

        }
    }

    // Decreases the progress bar if a certain amount of time passes without the user pressing
    private System.Collections.IEnumerator DecreaseOverTime(MinigameStateMachine minigame)
    {
        // Drains by a fixed step per interval; the interval is 0.01 to 1 second.
        while (minigame.minigameSettings.stateData.CurrentProgressBarLevel > 0)
        {
            minigame.minigameSettings.stateData.decreaseProgress(minigame.minigameSettings.ProgressBarDecreaseOnTick);
            yield return new WaitForSeconds(minigame.minigameSettings.secondsBeforeProgressBarDecreases);
            
        }

        // Runs once, after the loop exits at zero.
        progressBarReachedZero.Invoke();
    }

    /// <summary>
    /// Equals the number of accepted clicks in the run.
    /// </summary>
    public float FinalBeer => acceptedClicks;
}
