/*
 * Shows or hides one assigned particle GameObject; no argument shows it.
 */
using UnityEngine;

public class EffectParticleController : MonoBehaviour
{
    public GameObject mParticleObj;

    public void ShowParticleObj(bool show = true)
    {
        mParticleObj.SetActive(show);
    }
}
