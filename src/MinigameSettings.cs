using System;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Each array is indexed by mortar level, so each needs entries 0 to 3.
/// </summary>
[Serializable]
public class MinigameLevels
{
    // sono dichiarati dei valori per ogni livello (un costo time-based per andare
    // dal livello 0 al livello 1, dal livello 1 al livello 2, dal livello 2 al livello 3)

    // Multipliers
    [Header("Multiplier")]
    [SerializeField] public float[] minMultiplier;
    /// <summary>
    /// The running game fires its final event when the multiplier ends above this value.
    /// </summary>
    [SerializeField] public float[] maxMultiplier;

    // Minimum resources to be able to start the minigame
    [Header("Minimum resources")]
    [SerializeField] public float[] minYeast;
    /// <summary>
    /// Starting needs at least this much water.
    /// </summary>
    [SerializeField] public float[] minWater;
    [SerializeField] public float[] minGinger;

    // Resources consumed on click and beer produced on click
    [Header("Consumed resources / produced beer")]
    [SerializeField] public float[] yeastConsumedOnClick;
    /// <summary>
    /// Each click spends this much water.
    /// </summary>
    [SerializeField] public float[] waterConsumedOnClick;
    [SerializeField] public float[] gingerConsumedOnClick;
    [SerializeField] public float[] beerProducedOnClick;

   
}

[CreateAssetMenu]

public class MinigameSettings : ScriptableObject, IResettingScriptableObject
{
    // Upgrade level settings
    [SerializeField] [Range(0, 3)] public int mortarLevel;

    [Header("Upgrade level settings")]
    [SerializeField] public MinigameLevels levelSettings;

    // Settings for the minigame progress bar
    [Header("Minigame progress bar")]
    [SerializeField] [Range(0, 100)] public float[] progressBarStages;
    /// <summary>
    /// The bar restarts here on every reset.
    /// </summary>
    [SerializeField] [Range(0, 100)] public float progressBarStaringPoint;
    [SerializeField] [Range(0, 100)] public float ProgressBarDecreaseOnTick;
    [SerializeField] [Range(0, 100)] public float ProgressBarIncreaseOnClick;
    /// <summary>
    /// Seconds between drain steps while the game runs.
    /// </summary>
    [SerializeField] [Range(0.01f, 1f)] public float secondsBeforeProgressBarDecreases;

    // Mode with no resources
    [SerializeField] public bool useResources;

    [SerializeField] public MinigameStateData stateData;

    /// <summary>
    /// These getters read the array entry at mortarLevel, so out-of-range levels throw.
    /// </summary>
    public float CurrentMinStartingYeast => levelSettings.minYeast[mortarLevel];
    public float CurrentMinStartingWater => levelSettings.minWater[mortarLevel];
    public float CurrentMinStartingGinger => levelSettings.minGinger[mortarLevel];
    public float CurrentYeastConsumedOnClick => levelSettings.yeastConsumedOnClick[mortarLevel];
    public float CurrentWaterConsumedOnClick => levelSettings.waterConsumedOnClick[mortarLevel];
    public float CurrentGingerConsumedOnClick => levelSettings.gingerConsumedOnClick[mortarLevel];
    /// <summary>
    /// The beer each click of a run makes on top of the beer's own click production.
    /// </summary>
    public float CurrentBeerOnClick => levelSettings.beerProducedOnClick[mortarLevel];
    public float CurrentMinMultiplier => levelSettings.minMultiplier[mortarLevel];
    public float CurrentMaxMultiplier => levelSettings.maxMultiplier[mortarLevel];



    /// <summary>
    /// Resets the level to 0 before the state data, so the starting multiplier is the level 0
    /// minimum.
    /// </summary>
    public void Reset()
    {
        mortarLevel = 0;
        stateData.Reset(this);
    }

    public void ResetStateData()
    {
        stateData.Reset(this);
    }

    /// <summary>
    /// Capped at 3, the last index of the level arrays.
    /// </summary>
    public void IncreaseLevel()
    {
        if (mortarLevel < 3)
            mortarLevel++;
    }
}
