/// <summary>
/// Upgrade button for yeast: a press raises the yeast level once the amount reaches the current
/// cap.
/// </summary>
public class YeastButton : StructureUpgradeButton
{
    protected override void Initialize(ResourceSettings resourceSettings)
    {
        base.Initialize(resourceSettings);
        settings = resourceSettings.yeastSettings;
        resource = resourceSettings.Yeast;
    }
}
