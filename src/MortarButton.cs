/*
 * Beer upgrade button that also reveals the mortar: the base upgrade runs first, and when beer is
 * then at level 1, the registered mortar is activated. At the last level, the label shows MAX and
 * the button is disabled.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class MortarButton : StructureUpgradeButton
{
    protected override void Initialize(ResourceSettings resourceSettings)
    {
        base.Initialize(resourceSettings);
        settings = resourceSettings.beerSettings;
        resource = resourceSettings.Beer;

    }

    protected override void OnClick()
    {
        base.OnClick();
        if (settings.currentLevel == 1)
        {
            // Needs StructureManager.Instance.mortar to have been set beforehand.
            StructureManager.Instance.mortar.gameObject.SetActive(true);
            ui.button.interactable = true;
        }
    }

    protected override void UpdateUI()
    {
        ui.buttonText.text = floatAsIntString(settings.CurrentMaxValue());
        if (settings.currentLevel == settings.MaxLevel())
        {
            ui.buttonText.text = "MAX";
            ui.button.interactable = false;
        }
    }
}
