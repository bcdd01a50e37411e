/*
 * Base for buttons over a limited resource: it finds its button parts and sound component on the
 * same object and routes each press to the subclass's OnClick.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public abstract class LimitedResourceButton : LimitedResourceVisualizer
{
    protected ButtonUI ui;
    protected ButtonSounds sounds;
    protected abstract void OnClick();

    protected override void Initialize(ResourceSettings resourceSettings)
    {
        ui = GetComponent<ButtonUI>();
        sounds = GetComponent<ButtonSounds>();
        ui.button.onClick.AddListener(OnClick);
    }

    public void DisableButton()
    {
        ui.button.interactable = false;
    }
}
