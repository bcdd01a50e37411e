/*
 * Shows its message in the shared tooltip panel while the pointer is over this object and hides
 * the panel when the pointer leaves.
 */
using UnityEngine;

public class Tooltip : MonoBehaviour
{
    public string message;

    public string struttura;
    public GameObject acqua;
    public GameObject lievito;
    public GameObject zenzero;
    public GameObject mortAcqua;
    public GameObject mortLievito;
    public GameObject mortZenzero;
    public GameObject Birra;

    /// <summary>
    /// Unity calls this and OnMouseExit only when the object has a collider.
    /// </summary>
    private void OnMouseEnter()
    {
        TooltipManager._instance.SetAndShowToolTip(message);
    }

    private void OnMouseExit()
    {
        TooltipManager._instance.HideToolTip();
    }
}
