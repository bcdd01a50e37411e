/*
 * Plays the disabled-click clip through the shared sound manager when a button refuses a press.
 */
using UnityEngine;

public partial class ButtonSounds : MonoBehaviour
{
    [SerializeField] public AudioClip disabledClick;

    public void PlayDisabledClickSound()
    {
        SoundManager.Instance.PlaySound(disabledClick);
    }
}
