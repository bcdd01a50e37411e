/// <summary>
/// Upgrade button whose cost shown is the current maximum value.
/// </summary>
public abstract class StructureUpgradeButton : LimitedResourceButton
{
    protected override void Initialize(ResourceSettings resourceSettings)
    {
        base.Initialize(resourceSettings);
    }

    protected override void OnClick()
    {
        // Upgrades only once the current amount reaches the cap; otherwise plays the disabled
        // sound.
        if (resource.CurrentValue >= settings.CurrentMaxValue())
        {
            settings.IncreaseLevel();
        }
        else
        {
            sounds.PlayDisabledClickSound();
        }
    }

    /// <summary>
    /// Shows the current cap rounded to an integer.
    /// </summary>
    protected override void UpdateUI()
    {
        ui.buttonText.text = floatAsIntString(settings.CurrentMaxValue());
    }
}
