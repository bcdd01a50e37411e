using UnityEngine;

/// <summary>
/// Central asset for resource levels and live values.
/// </summary>
[CreateAssetMenu]
public class ResourceSettings : ScriptableObject, IResettingScriptableObject
{
    // Upgrade level settings
    [Header("Upgrade level settings")]
    [SerializeField] public LimitedResourceLevels yeastSettings;
    [SerializeField] public LimitedResourceLevels waterSettings;
    [SerializeField] public LimitedResourceLevels gingerSettings;
    [SerializeField] public LimitedResourceLevels beerSettings;


    // Actual resources - must be included in this class if they need to be initialized with settings
    public LimitedResource Yeast { get; private set; }
    public LimitedResource Water { get; private set; }
    public LimitedResource Ginger { get; private set; }
    public Resource Beer { get; private set; }

    /// <summary>
    /// Replaces each resource with a new one, so listeners on the old ChangedEvent are dropped.
    /// </summary>
    public void Reset()
    {
        Yeast = new LimitedResource(yeastSettings);
        Water = new LimitedResource(waterSettings);
        Ginger = new LimitedResource(gingerSettings);
        // Beer is a plain resource, with no cap.
        Beer = new Resource();
    }
}
