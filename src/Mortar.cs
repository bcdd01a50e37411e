/*
 * Structure that passes each click to the minigame state machine on the same object and produces
 * nothing on ticks.
 */
using UnityEngine;

public partial class Mortar : Structure
{
    private MinigameStateMachine _sm => GetComponent<MinigameStateMachine>();

    public override void Initialize(ResourceSettings settings)
    {
        base.Initialize(settings);
    }

    protected override void OnMouseDown()
    {
        if (IsMinigameRunning)
            _sm.OnClick();
        else
        {
            // Registers itself with the structure manager on any click made outside a run.
            StructureManager.Instance.mortar = this;
            _sm.OnClick();
        }
    }

    public bool IsMinigameRunning => _sm.CurrentState.GetType() == typeof(MinigameRunningState);

    public override void OnTick()
    {
        //do nothing 
    }
}
