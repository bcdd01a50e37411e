/// <summary>
/// Fill bar for water, showing the current amount against the cap of the current water level.
/// </summary>
public class WaterFillBar : LimitedResourceFillBar
{
    protected override void Initialize(ResourceSettings resourceSettings)
    {
        base.Initialize(resourceSettings);
        settings = resourceSettings.waterSettings;
        resource = resourceSettings.Water;
    }
}
