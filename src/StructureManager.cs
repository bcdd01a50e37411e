/*
 * Holds the level's beer resource and mortar reference, and drives every structure, inactive ones
 * included, through an endless one-second loop. The beer helpers add, spend and check beer.
 */
using System.Collections;
using UnityEngine;

public partial class StructureManager : MonoBehaviour
{
    public Mortar mortar;
    private Resource _beer;

    public static StructureManager Instance { get; private set; }

    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Initializes the level's structures, then ticks each once a second.
    /// </summary>
    private IEnumerator Start()
    {
        _beer = ScriptableObjectManager.resourceSettings.Beer;
        // The list is taken once, so structures added later are never ticked.
        var structures = FindObjectsOfType<Structure>(true);
        foreach (var structure in structures)
            structure.Initialize(ScriptableObjectManager.resourceSettings);
        while (true)
        {
            yield return new WaitForSeconds(1);
            foreach (var structure in structures)
                structure.OnTick();
        }
    }

    public void addBeer(float amount)
    {
        _beer.Increase(amount);
    }
    public void consumeBeer(float amount)
    {
        _beer.Decrease(amount);
    }
    public bool enoughBeer(float cost)
    {
        // The comparison is strict: with 10 beer, a cost of 10 is not enough.
        return _beer.CurrentValue > cost;
    }
}
