/// <summary>
/// Upgrade button for ginger: a press raises the ginger level once the amount reaches the current
/// cap.
/// </summary>
public class GingerButton : StructureUpgradeButton
{
    protected override void Initialize(ResourceSettings resourceSettings)
    {
        base.Initialize(resourceSettings);
        settings = resourceSettings.gingerSettings;
        resource = resourceSettings.Ginger;
    }
}
