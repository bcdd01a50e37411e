/// <summary>
/// Upgrade button for water: a press raises the water level once the amount reaches the current
/// cap.
/// </summary>
public class WaterButton : StructureUpgradeButton
{
    protected override void Initialize(ResourceSettings resourceSettings)
    {
        base.Initialize(resourceSettings);
        settings = resourceSettings.waterSettings;
        resource = resourceSettings.Water;
    }
}
