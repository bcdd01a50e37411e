/*
 * Adds per-level idle tick production and caps to the basic resource levels; each Current method
 * reads the entry at currentLevel, so each array needs an entry for every level in use.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public partial class LimitedResourceLevels : ResourceLevels
{
    [SerializeField] public float[] TickIdleProduction;
    [SerializeField] public float[] maxAmount;

    public float CurrentMaxValue()
    {
        return MaxValueByLevel(currentLevel);
    }

    public float CurrentTickProduction()
    {
        return TickProductionByLevel(currentLevel);
    }

    public float TickProductionByLevel(int resourceLevel)
    {
       return TickIdleProduction[resourceLevel];
    }

    public float MaxValueByLevel(int resourceLevel)
    {
        return maxAmount[resourceLevel];
    }
}
