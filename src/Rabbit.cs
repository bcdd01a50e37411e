/*
 * Base for decorative rabbits tied to one resource: each starts hidden, and the subclass's
 * listener shows it when a change finds the resource at the rabbit's upgrade level.
 */
using UnityEngine;

public abstract class Rabbit : MonoBehaviour
{
    [SerializeField] [Range(0, 3)] public int upgradeLevel = 0;
    protected ResourceLevels settings;

    protected virtual void Initialize(ResourceSettings resourceSettings)
    {

    }

    /// <summary>
    /// Stays hidden until ShowOnUpgrade shows it.
    /// </summary>
    private void Start()
    {
        // Initialize runs before Hide, so the listener is registered on the resource event and
        // still fires while the object is inactive.
        Initialize(ScriptableObjectManager.resourceSettings);
        Hide();
    }

    public bool IsUnlocked => upgradeLevel > 1;

    protected void ShowOnUpgrade()
    {
        if(settings.currentLevel == upgradeLevel)
        {
            Show();
        }
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }
    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
