/*
 * Holds only a public dieEffect GameObject reference, with no behaviour.
 */
using UnityEngine;

public class Player3DDieEffect : MonoBehaviour
{
    public GameObject dieEffect;
}
