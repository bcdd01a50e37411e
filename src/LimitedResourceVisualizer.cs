/*
 * Base for views of a limited resource: the subclass picks its UI, levels and resource, and the
 * view then subscribes to level and value events.
 */
using UnityEngine;

public abstract class LimitedResourceVisualizer : MonoBehaviour
{
    protected LimitedResourceLevels settings;
    protected Resource resource;

    protected abstract void Initialize(ResourceSettings resourceSettings);
    protected abstract void UpdateUI();

    /// <summary>
    /// Shows current values from the start and after every change and upgrade.
    /// </summary>
    protected virtual void Start()
    {
        // Initialize must set settings and resource here, or the two subscriptions below throw.
        Initialize(ScriptableObjectManager.resourceSettings);
        settings.NewLevelEvent.AddListener(UpdateUI);
        resource.ChangedEvent.AddListener(UpdateUI);
        UpdateUI();
    }

    public string floatAsIntString(float floatValue)
    {
        // RoundToInt rounds halves to even, so 2.5 shows 2 and 3.5 shows 4.
        int intValue = Mathf.RoundToInt(floatValue);
        return intValue.ToString();
    }
}
