/*
 * Plays the first child particle system found for a fixed time, one second for an upgrade and a
 * fifth of a second for a click, then stops it.
 */
using System.Collections;
using UnityEngine;

public partial class StructureAnimations : MonoBehaviour
{
    public void PlayUpgradeVfx()
    {
        // The coroutine runs on this component, so it halts if the object is deactivated during
        // the wait.
        StartCoroutine(UpgradeSoundCoroutine());
    }

    public void PlayClickVfx()
    {
        StartCoroutine(ClickSoundCoroutine());
    }

    private IEnumerator UpgradeSoundCoroutine()
    {
        return PlayEffect(1f);
    }

    private IEnumerator ClickSoundCoroutine()
    {
        return PlayEffect(0.2f);
    }

    /// <summary>
    /// Plays the structure's child effect for a moment.
    /// </summary>
    private IEnumerator PlayEffect(float seconds)
    {
        var effect = GetComponentInChildren<ParticleSystem>();
        effect.Play();
        yield return new WaitForSeconds(seconds);
        effect.Stop();
    }
}
