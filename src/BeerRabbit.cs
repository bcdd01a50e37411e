/// <summary>
/// Ties a rabbit to the beer levels; each beer change shows it if the current beer level equals the
/// rabbit's own.
/// </summary>
public class BeerRabbit : Rabbit
{
    protected override void Initialize(ResourceSettings resourceSettings)
    {
        base.Initialize(resourceSettings);
        settings = resourceSettings.beerSettings;
        resourceSettings.Beer.ChangedEvent.AddListener(ShowOnUpgrade);
    }
}
