/*
 * Water producer that adds water on each click and each tick, and sets its sprite to the current
 * level on ticks.
 */
using UnityEngine;

public class WaterStructure : Structure
{
    public override void Initialize(ResourceSettings settings)
    {
        // Both are set before the base call, which needs levels to register the upgrade listener.
        levels = settings.waterSettings;
        resource = settings.Water;
        base.Initialize(settings);
    }

    protected override void OnMouseDown()
    {
        base.OnMouseDown();
        IncreaseResourceClick(settings.Water, settings.waterSettings);
    }

    public override void OnTick()
    {
        IncreaseResourceTick(settings.Water, settings.waterSettings);
        UpdateSprite();
    }
}
