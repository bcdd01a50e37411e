/// <summary>
/// Text view of the beer amount, printed as a rounded whole number and refreshed on beer and level
/// events.
/// </summary>
public class BeerText : ResoruceText
{
    protected override void Initialize(ResourceSettings resourceSettings)
    {
        base.Initialize(resourceSettings);
        settings = resourceSettings.beerSettings;
        resource = resourceSettings.Beer;
    }
}
