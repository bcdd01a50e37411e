/*
 * Fill bar for a limited resource: each refresh fills the image to the value's share of the
 * current cap and prints both numbers as whole numbers.
 */
using UnityEngine;

public abstract class LimitedResourceFillBar : LimitedResourceVisualizer
{
    protected FillBarUI ui;

    protected override void Initialize(ResourceSettings resourceSettings)
    {
        ui = GetComponent<FillBarUI>();
    }

    protected override void UpdateUI()
    {
        // With value 30 and cap 120, the share is 0.25.
        float percentage = resource.CurrentValue / settings.CurrentMaxValue();
        ui.fillMask.fillAmount = percentage;
        ui.value.text = floatAsIntString(resource.CurrentValue) + "/" + floatAsIntString(settings.CurrentMaxValue());
    }
}
