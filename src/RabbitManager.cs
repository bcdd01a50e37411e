/*
 * Collects every rabbit in the scene, inactive ones included, into a list when it wakes, and
 * exposes both the list and itself statically.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class RabbitManager : MonoBehaviour
{
    private List<Rabbit> _rabbits;

    /// <summary>
    /// Single shared instance, assigned in Awake.
    /// </summary>
    public static RabbitManager Instance;

    private void Awake()
    {
        Instance = this;
        _rabbits = new List<Rabbit>(FindObjectsOfType<Rabbit>(true));
    }

    public List<Rabbit> Rabbits => _rabbits;
}
