/*
 * Text view of a limited resource, printing the current amount and the current cap as rounded
 * whole numbers, such as 12/50.
 */
using TMPro;
using UnityEngine;

public abstract class LimitedResourceText : LimitedResourceVisualizer
{
    protected TextUI ui;

    protected override void Initialize(ResourceSettings resourceSettings)
    {
        ui = GetComponent<TextUI>();
    }

    protected override void UpdateUI()
    {
        ui.value.text = floatAsIntString(resource.CurrentValue) + "/" + floatAsIntString(settings.CurrentMaxValue());
    }
}
