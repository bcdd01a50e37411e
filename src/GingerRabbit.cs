/// <summary>
/// Ties a rabbit to the ginger levels; each ginger change shows it if the current ginger level
/// equals the rabbit's own.
/// </summary>
public class GingerRabbit : Rabbit
{
    protected override void Initialize(ResourceSettings resourceSettings)
    {
        base.Initialize(resourceSettings);
        settings = resourceSettings.gingerSettings;
        resourceSettings.Ginger.ChangedEvent.AddListener(ShowOnUpgrade);
    }
}
