/*
 * Base for UI parts shown or hidden by toggling their object, optionally hidden at start.
 */
using UnityEngine;

public abstract class UIElement : MonoBehaviour
{
    [SerializeField] public bool hideOnStart;
    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }
}
