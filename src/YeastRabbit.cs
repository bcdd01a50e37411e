/// <summary>
/// Ties a rabbit to the yeast levels; each yeast change shows it if the current yeast level equals
/// the rabbit's own.
/// </summary>
public class YeastRabbit : Rabbit
{
    protected override void Initialize(ResourceSettings resourceSettings)
    {
        base.Initialize(resourceSettings);
        settings = resourceSettings.yeastSettings;
        resourceSettings.Yeast.ChangedEvent.AddListener(ShowOnUpgrade);
    }
}
