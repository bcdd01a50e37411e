/// <summary>
/// Resting state of the minigame: frame updates and exits do nothing, and a click starts a run when
/// the start minimums are met or plays the disabled sound otherwise.
/// </summary>
public class MinigameIdle : MinigameState
{
    
    public override void EnterState(MinigameStateMachine minigame)
    {
    }

    public override void UpdateState(MinigameStateMachine minigame)
    {
        //do nothing
    }

    public override void ExitState(MinigameStateMachine minigame)
    {
        //do nothing
    }

    public override void OnClick(MinigameStateMachine minigame)
    {
        if (minigame.enoughResourcesToStart())
            minigame.ChangeState(minigame.RunningState);
        else
            minigame.Sounds.PlayDisabledSound();
    }
}
