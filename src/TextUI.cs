/*
 * Holds the label and value texts that a text view writes to.
 */
using TMPro;
using UnityEngine;

public class TextUI : UIElement
{
    [SerializeField] public TMP_Text label;
    [SerializeField] public TMP_Text value;
}
