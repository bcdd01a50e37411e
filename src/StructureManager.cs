using UnityEngine;

public partial class StructureManager : MonoBehaviour
{
    public Mortar mortar;
    private Resource _beer;

    public static StructureManager Instance { get; private set; }

    /// <summary>
    /// Amounts go through the beer resource, so its additive and multiplicative bonuses apply.
    /// </summary>
    public void addBeer(float amount)
    {
        _beer.Increase(amount);
    }
    public void consumeBeer(float amount)
    {
        _beer.Decrease(amount);
    }
    /// <summary>
    /// Strictly greater: having exactly the cost counts as not enough.
    /// </summary>
    public bool enoughBeer(float cost)
    {
        return _beer.CurrentValue > cost;
    }
}
