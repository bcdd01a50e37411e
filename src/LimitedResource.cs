/*
 * A resource whose increases stop at the cap of its current level.
 */
using UnityEngine;
using UnityEngine.Events;

public partial class LimitedResource : Resource
{
    private readonly LimitedResourceLevels settings;

    public LimitedResource(LimitedResourceLevels settings)
    {
        this.settings = settings;
    }
    public override void Increase(float amount)
    {
        float max = settings.CurrentMaxValue();
        // With cap 50 and value 48, adding 5 leaves 50; the base class's bonuses are not applied
        // in this override.
        CurrentValue = Mathf.Min(max, CurrentValue + amount);
        ChangedEvent.Invoke();
    }

}
