/// <summary>
/// Contract that each minigame state implements; the state machine passes itself to every call.
/// </summary>
public abstract class MinigameState
{
    public abstract void EnterState(MinigameStateMachine minigame);
    public abstract void UpdateState(MinigameStateMachine minigame);
    public abstract void ExitState(MinigameStateMachine minigame);
    public abstract void OnClick(MinigameStateMachine minigame);
}
