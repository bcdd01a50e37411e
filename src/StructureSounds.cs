/*
 * Holds a structure's click and upgrade clips and plays them through the shared sound manager,
 * which skips them when sounds are off.
 */
using UnityEngine;


public partial class StructureSounds : MonoBehaviour
{
    [SerializeField] public AudioClip click;
    [SerializeField] public AudioClip upgrade;

    public virtual void PlayClickSound()
    {
        SoundManager.Instance.PlaySound(click);
    }

    public void PlayUpgradeSound()
    {
        SoundManager.Instance.PlaySound(upgrade);
    }
}
