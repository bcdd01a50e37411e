using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public partial class ResourceLevels
{
    /// <summary>
    /// Range applies only in the inspector; setLevel can write any value.
    /// </summary>
    [SerializeField] [Range(0, 3)] public int currentLevel = 0;
    [SerializeField] public float[] ProductionOnClick;
    [SerializeField] public float[] UpdateCosts;
    
    // Abbarbicare listener a questo evento che viene chiamato ogni volta che le risorse cambiano
    public UnityEvent NewLevelEvent { get; set; } = new UnityEvent();


    /// <summary>
    /// Increases by one only below MaxLevel, and setLevel fires the event.
    /// </summary>
    public void IncreaseLevel()
    {
        if (currentLevel < MaxLevel())
            setLevel(currentLevel + 1);
    }

    /// <summary>
    /// Fires the level event as well, so listeners refresh.
    /// </summary>
    public void ResetLevel()
    {
        currentLevel = 0;
        NewLevelEvent.Invoke();
    }

    /// <summary>
    /// No bounds check; the level is used as an array index elsewhere.
    /// </summary>
    public void setLevel(int newLevel)
    {
        currentLevel = newLevel;
        NewLevelEvent.Invoke();
    }

    /// <summary>
    /// The last level: the level arrays hold entries 0 to 3.
    /// </summary>
    public int MaxLevel()
    {
        return 3;
    }

    public float CurrentClickProduction()
    {
        return ClickProductionByLevel(currentLevel);
    }

    public float ClickProductionByLevel(int resourceLevel)
    {
        return ProductionOnClick[resourceLevel];
    }

    /// <summary>
    /// Clamped to index 3, so at the top level the cost repeats the last entry.
    /// </summary>
    public float NextLevelUpgradeCost => UpdateCosts[Mathf.Clamp(currentLevel + 1, 0, MaxLevel())];
}
