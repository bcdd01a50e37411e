/// <summary>
/// Ties a rabbit to the water levels; each water change shows it if the current water level equals
/// the rabbit's own.
/// </summary>
public class WaterRabbit : Rabbit
{
    protected override void Initialize(ResourceSettings resourceSettings)
    {
        base.Initialize(resourceSettings);
        settings = resourceSettings.waterSettings;
        resourceSettings.Water.ChangedEvent.AddListener(ShowOnUpgrade);
    }
}
