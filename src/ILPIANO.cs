/*
 * Component holding an inspector-set speed value and material slot.
 */
using UnityEngine;

public class ILPIANO : MonoBehaviour
{
    public float speed = 12;
	public Material materio;

    void Update()
    {
    }
}
