/*
 * Holds three GameObject arrays and a layer number; Start and Update are empty.
 */
using UnityEngine;

public class ParticleEffectBase : MonoBehaviour
{
	public GameObject[] effects1;
	public GameObject[] effects2;
	public GameObject[] effects3;
	public int layer;

	void Start()
	{
    }

	void Update()
	{
	}
}
