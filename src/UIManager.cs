/*
 * Keeps every UI element of the scene, inactive ones included, in a static list filled when the
 * manager wakes, so other code can reach all elements.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class UIManager : MonoBehaviour
{
    private static List<UIElement> _uiElements;

    public static UIManager Instance { get; private set; }

    /// <summary>
    /// Finds the level's elements and hides those marked hideOnStart.
    /// </summary>
    private void Awake()
    {
        Instance = this;
        _uiElements = new List<UIElement>(FindObjectsOfType<UIElement>(true));
        foreach (var element in _uiElements)
            if (element.hideOnStart)
                element.Hide();
    }

    public static List<UIElement> UIElements => _uiElements;
}
