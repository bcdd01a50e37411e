using UnityEngine;

/// <summary>
/// Static references to the scene's two assets, assigned and reset as the level wakes.
/// </summary>
public class ScriptableObjectManager : MonoBehaviour
{
    public static ResourceSettings resourceSettings;
    public static MinigameSettings minigameSettings;

    [SerializeField] public ResourceSettings resourceSettingsAsset;
    [SerializeField] public MinigameSettings minigameSettingsAsset;

    private void Awake()
    {
        resourceSettings = resourceSettingsAsset;
        minigameSettings = minigameSettingsAsset;
        resourceSettings.Reset();
        minigameSettings.Reset();
    }

}
