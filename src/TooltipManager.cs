using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Showing activates the object first, then sets the text.
/// </summary>
public class TooltipManager : MonoBehaviour
{
    
    public static TooltipManager _instance;
    public TextMeshProUGUI textComponent;

    /// <summary>
    /// The panel is hidden until the pointer is over a tooltip.
    /// </summary>
    private void Awake()
    {
        _instance = this;
        HideToolTip();
    }

    public void SetAndShowToolTip(string message)
    {
        gameObject.SetActive(true);
        textComponent.text = message;
    }
    public void HideToolTip()
    {
        gameObject.SetActive(false);
    }
}
