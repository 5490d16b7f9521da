/*
 * Shows or hides the GameObjects in the effects array through AFShow and AFHide, either one by
 * index or all at once.
 */
using UnityEngine;

public class EffectArrayControl : MonoBehaviour
{
    public GameObject[] effects;

    public void SetEffectState(int index, bool isShow)
    {
        // A null array, an index out of range or a null entry is ignored without error.
        if (effects != null && index < effects.Length && index >= 0 && effects[index] != null)
        {
            if (isShow)
            {
                effects[index].AFShow();
            }
            else
            {
                effects[index].AFHide();
            }
        }
    }

    public void SetAllEffectState(bool isShow)
    {
        if (effects != null)
        {
            for (int i = 0; i < effects.Length; i++)
            {
                // Null slots are skipped so the rest still change.
                if (effects[i] != null)
                {
                    if (isShow)
                    {
                        effects[i].AFShow();
                    }
                    else
                    {
                        effects[i].AFHide();
                    }
                }
            }
        }
    }
}
