using UnityEngine;

/// <summary>
/// Base for clickable producers; subclasses choose which resource and levels to feed.
/// </summary>
public abstract class Structure : MonoBehaviour
{
    [SerializeField] protected Sprite[] sprites;

    protected ResourceSettings settings;

    protected ResourceLevels levels;
    protected Resource resource;

    protected StructureAnimations animations;
    protected StructureSounds sounds;

    public abstract void OnTick();

    protected virtual void OnMouseDown()
    {
        sounds.PlayClickSound();
    }

    public virtual void Initialize(ResourceSettings settings)
    {
        this.settings = settings;
    }

    /// <summary>
    /// Negative production is clamped to 0, so a click can never remove resources.
    /// </summary>
    protected void IncreaseResourceClick(LimitedResource resource, LimitedResourceLevels levelSettings)
    {
        // max between 0  and calculated 
        resource.Increase(Mathf.Max(0, levelSettings.CurrentClickProduction()));
        // Invoked even when nothing was gained, so listeners refresh on every click.
        levelSettings.NewLevelEvent.Invoke();
    }

    protected void IncreaseResourceTick(LimitedResource resource, LimitedResourceLevels levelSettings)
    {
        // Same clamp as clicks: a tick never lowers the resource.
        resource.Increase(Mathf.Max(0, levelSettings.CurrentTickProduction()));
        levelSettings.NewLevelEvent.Invoke();
    }

    protected void OnStructureUpgrade()
    {
        sounds.PlayUpgradeSound();
        animations.PlayUpgradeVfx();
    }

    /// <summary>
    /// The sprites array needs an entry for every level the levels object can reach.
    /// </summary>
    protected void UpdateSprite()
    {
        GetComponent<SpriteRenderer>().sprite = sprites[levels.currentLevel];
    }
}
