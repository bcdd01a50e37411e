/// <summary>
/// Fill bar for yeast, showing the current amount against the cap of the current yeast level.
/// </summary>
public class YeastFillBar : LimitedResourceFillBar
{
    protected override void Initialize(ResourceSettings resourceSettings)
    {
        base.Initialize(resourceSettings);
        settings = resourceSettings.yeastSettings;
        resource = resourceSettings.Yeast;
    }
}
