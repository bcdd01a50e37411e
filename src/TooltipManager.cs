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
