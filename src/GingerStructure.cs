/*
 * Ginger producer that only plays its click sound while its level is zero; above zero, each click
 * and each tick add ginger, and ticks also swap the sprite.
 */
using UnityEngine;

public class GingerStructure : Structure
{
    public override void Initialize(ResourceSettings settings)
    {
        // Both are set before the base call, which skips the upgrade listener when levels is null.
        levels = settings.gingerSettings;
        resource = settings.Ginger;
        base.Initialize(settings);
    }

    protected override void OnMouseDown()
    {
        base.OnMouseDown();
        if (settings.gingerSettings.currentLevel > 0)
        {
            IncreaseResourceClick(settings.Ginger, settings.gingerSettings);
        }
    }

    public override void OnTick()
    {
        if(settings.gingerSettings.currentLevel > 0) {

            IncreaseResourceTick(settings.Ginger, settings.gingerSettings);
            UpdateSprite();
        }
    }
}
