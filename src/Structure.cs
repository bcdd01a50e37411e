/*
 * Base for clickable buildings: they are initialized once and then ticked, and subclasses add
 * resource on a click or a tick. The helpers add the level's production floored at zero and then
 * fire the level event, which also refreshes level-bound views; a listener turns only real level
 * rises into an upgrade sound and effect.
 */
using UnityEngine;

public abstract class Structure : MonoBehaviour
{
    [SerializeField] protected Sprite[] sprites;

    protected ResourceSettings settings;

    protected ResourceLevels levels;
    protected Resource resource;

    protected StructureAnimations animations;
    protected StructureSounds sounds;
    /// <summary>
    /// The last level seen, so the listener can tell an upgrade from the other times the event
    /// fires.
    /// </summary>
    private int upgradedLevel;

    public abstract void OnTick();

    protected virtual void OnMouseDown()
    {
        sounds.PlayClickSound();
    }

    /// <summary>
    /// Producers set levels and resource before calling this; the mortar has no levels.
    /// </summary>
    public virtual void Initialize(ResourceSettings settings)
    {
        this.settings = settings;
        sounds = GetComponent<StructureSounds>();
        animations = GetComponent<StructureAnimations>();
        if (levels == null)
            return;
        upgradedLevel = levels.currentLevel;
        levels.NewLevelEvent.AddListener(() =>
        {
            // The event fires on every click and tick too; only a higher level is an upgrade.
            if (levels.currentLevel <= upgradedLevel)
                return;
            upgradedLevel = levels.currentLevel;
            OnStructureUpgrade();
        });
    }

    protected void IncreaseResourceClick(LimitedResource resource, LimitedResourceLevels levelSettings)
    {
        // max between 0  and calculated 
        resource.Increase(Mathf.Max(0, levelSettings.CurrentClickProduction()));
        levelSettings.NewLevelEvent.Invoke();
    }

    protected void IncreaseResourceTick(LimitedResource resource, LimitedResourceLevels levelSettings)
    {
        resource.Increase(Mathf.Max(0, levelSettings.CurrentTickProduction()));
        levelSettings.NewLevelEvent.Invoke();
    }

    protected void OnStructureUpgrade()
    {
        sounds.PlayUpgradeSound();
        animations.PlayUpgradeVfx();
    }

    protected void UpdateSprite()
    {
        // sprites needs an entry for each level in use.
        GetComponent<SpriteRenderer>().sprite = sprites[levels.currentLevel];
    }
}
