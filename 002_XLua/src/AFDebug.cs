/*
 * Holds a UILabel reference; every method body is empty, so the component has no runtime effect.
 */
using UnityEngine;

public class AFDebug : MonoBehaviour
{
    public UILabel DebugLabel;

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    void DebugLog(object debug)
    {
    }


    void HideLabel()
    {
    }
    void InitPos(object param = null)
    {

    }
}
