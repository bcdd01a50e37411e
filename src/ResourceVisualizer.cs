/*
 * Base for views of an unlimited resource: the subclass chooses the UI, levels and resource, and
 * the view then subscribes to both events and draws once.
 */
using UnityEngine;

public abstract class ResourceVisualizer : MonoBehaviour
{
    protected ResourceLevels settings;
    protected Resource resource;


    protected abstract void Initialize(ResourceSettings resourceSettings);
    protected abstract void UpdateUI();

    /// <summary>
    /// Shows current values from the start and after every change and upgrade.
    /// </summary>
    protected virtual void Start()
    {
        // settings and resource must be set here, before the subscriptions use them.
        Initialize(ScriptableObjectManager.resourceSettings);
        settings.NewLevelEvent.AddListener(UpdateUI);
        resource.ChangedEvent.AddListener(UpdateUI);
        UpdateUI();
    }

    public string floatAsIntString(float floatValue)
    {
        // Halves round to even, so 2.5 shows 2.
        int intValue = Mathf.RoundToInt(floatValue);
        return intValue.ToString();
    }
}
