using UnityEngine;

/// <summary>
/// Static references; they are null until assigned elsewhere.
/// </summary>
public class ScriptableObjectManager : MonoBehaviour
{
    public static ResourceSettings resourceSettings;
    public static MinigameSettings minigameSettings;

}
