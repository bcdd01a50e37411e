/*
 * A numeric game resource with additive and multiplicative bonuses and a change event that every
 * increase and decrease fires.
 */
using UnityEngine;
using UnityEngine.Events;

public partial class Resource
{
    private float currentValue;

    public float CurrentValue
    {
        get => currentValue;
        protected set => currentValue = value;
    }

    public float additiveBonus = 0;
    public float multiplicativeBonus = 1;

    protected float minValue = 0;

    public UnityEvent ChangedEvent = new UnityEvent();

    public virtual void Increase(float amount)
    {
        // The bonus is added first and then multiplied: amount 2, bonus 3 and multiplier 1.5 give
        // 7.5.
        CurrentValue = CurrentValue + (amount + additiveBonus) * multiplicativeBonus;
        ChangedEvent.Invoke();
    }

    public virtual void Decrease(float amount)
    {
        // Floors at 0, and fires the changed event so views show what was spent.
        CurrentValue = Mathf.Max(minValue, (CurrentValue - amount) );
        ChangedEvent.Invoke();
    }
}
