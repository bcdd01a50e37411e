using UnityEngine;

public partial class StructureAnimations : MonoBehaviour
{
    /// <summary>
    /// Each effect runs as a coroutine on this behaviour, so it stops if the object is disabled.
    /// </summary>
    public void PlayUpgradeVfx()
    {
        StartCoroutine(UpgradeSoundCoroutine());
    }

    public void PlayClickVfx()
    {
        StartCoroutine(ClickSoundCoroutine());
    }
}
