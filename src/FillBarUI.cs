/*
 * Holds the fill image and the two texts that a fill-bar script updates.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class FillBarUI : UIElement
{
    [SerializeField] public Image fillMask;
    [SerializeField] public TMP_Text value;
    [SerializeField] public TMP_Text label;
}
