using System.Collections.Generic;
using UnityEngine;

public partial class UIManager : MonoBehaviour
{
    private static List<UIElement> _uiElements;

    /// <summary>
    /// Single scene-wide instance; the setter is private to this class.
    /// </summary>
    public static UIManager Instance { get; private set; }

    /// <summary>
    /// Static view over the shared element list, not a copy.
    /// </summary>
    public static List<UIElement> UIElements => _uiElements;
}
