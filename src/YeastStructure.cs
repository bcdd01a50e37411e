/*
 * Yeast producer that adds yeast on each click and each tick, and sets its sprite to the current
 * level on ticks.
 */
using UnityEngine;

public class YeastStructure : Structure
{

    public override void Initialize(ResourceSettings settings)
    {
        // Both are set before the base call, which needs levels to register the upgrade listener.
        levels = settings.yeastSettings;
        resource = settings.Yeast;
        base.Initialize(settings);
    }

    protected override void OnMouseDown()
    {
        base.OnMouseDown();
        IncreaseResourceClick(settings.Yeast, settings.yeastSettings);
    }



    public override void OnTick()
    {
        IncreaseResourceTick(settings.Yeast, settings.yeastSettings);
        UpdateSprite();
    }
}
