/*
 * Inspector-set groups of rabbit objects, one array per resource kind.
 */
using System;
using UnityEngine;

[Serializable]
public class RabbitSettings
{
    [SerializeField] public GameObject[] yeastRabbits;
    [SerializeField] public GameObject[] waterRabbits;
    [SerializeField] public GameObject[] gingerRabbits;
    [SerializeField] public GameObject[] beerRabbits;
}
