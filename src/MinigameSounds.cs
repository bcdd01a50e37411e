/*
 * Holds the minigame's clips and plays the disabled or start clip through the shared sound
 * manager.
 */
using UnityEngine;


public partial class MinigameSounds : MonoBehaviour
{
    [SerializeField] public AudioClip disabled;
    [SerializeField] public AudioClip minigameStart;

    public void PlayDisabledSound()
    {
        SoundManager.Instance.PlaySound(disabled);
    }
    public void PlayMinigameStartSound()
    {
        SoundManager.Instance.PlaySound(minigameStart);
    }
}
