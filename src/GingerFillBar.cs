/// <summary>
/// Fill bar for ginger, showing the current amount against the cap of the current ginger level.
/// </summary>
public class GingerFillBar : LimitedResourceFillBar
{
    protected override void Initialize(ResourceSettings resourceSettings)
    {
        base.Initialize(resourceSettings);
        settings = resourceSettings.gingerSettings;
        resource = resourceSettings.Ginger;
    }
}
