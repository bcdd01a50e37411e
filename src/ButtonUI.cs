/*
 * Holds the inspector-set button, icon and label that button scripts drive.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ButtonUI : UIElement
{
    [SerializeField] public Button button;
    [SerializeField] public Image icon;
    [SerializeField] public TMP_Text buttonText;
}
