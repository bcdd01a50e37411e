/*
 * Runs the mortar minigame as a set of states: it starts idle, forwards each frame and each click
 * to the current state, and on every change exits the old state before entering the new one. The
 * two resource checks compare stock against the start minimums or the per-click costs at the
 * current mortar level; when useResources is off, both always pass.
 */
using UnityEngine;

public class MinigameStateMachine : MonoBehaviour
{
    [SerializeField] public MinigameSettings minigameSettings;
    [SerializeField] public ResourceSettings currentResources;

    public MinigameState CurrentState { get; private set; } = null;
    public MinigameIdle IdleState { get; private set; } = new MinigameIdle();
    public MinigameRunningState RunningState { get; private set; } = new MinigameRunningState();
    public MinigameSounds Sounds { get; private set; }

    private void Start()
    {
        Sounds = GetComponent<MinigameSounds>();
        // The start sound is hooked to the shared state data before the first state is entered.
        minigameSettings.stateData.StartedEvent.AddListener(Sounds.PlayMinigameStartSound);
        ChangeState(IdleState);
    }

    private void Update()
    {
        CurrentState.UpdateState(this);
    }

    public void ChangeState(MinigameState nextState)
    {
        // CurrentState is null on the first change, so only the entry runs then.
        CurrentState?.ExitState(this);
        CurrentState = nextState;
        CurrentState.EnterState(this);
    }

    public void OnClick()
    {
        CurrentState.OnClick(this);
    }

    public bool enoughResourcesToStart()
    {
        bool enoughYeast = !minigameSettings.useResources
            || (currentResources.Yeast.CurrentValue >= minigameSettings.CurrentMinStartingYeast);

        bool enoughWater = !minigameSettings.useResources
            || (currentResources.Water.CurrentValue >= minigameSettings.CurrentMinStartingWater);

        bool enoughGinger = !minigameSettings.useResources
            || (currentResources.Ginger.CurrentValue >= minigameSettings.CurrentMinStartingGinger);


        // Every resource must meet its minimum: with a minimum of 10, a stock of 10 passes and 9.9
        // fails.
        return enoughYeast && enoughWater && enoughGinger;
    }

    public bool enoughResourcesForClick()
    {
        bool enoughYeast = !minigameSettings.useResources
            || (currentResources.Yeast.CurrentValue >= minigameSettings.CurrentYeastConsumedOnClick);

        bool enoughWater = !minigameSettings.useResources
            || (currentResources.Water.CurrentValue >= minigameSettings.CurrentWaterConsumedOnClick);

        bool enoughGinger = !minigameSettings.useResources
            || (currentResources.Ginger.CurrentValue >= minigameSettings.CurrentGingerConsumedOnClick);


        return enoughYeast && enoughWater && enoughGinger;
    }


}
