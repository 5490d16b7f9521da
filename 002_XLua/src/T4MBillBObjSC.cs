/*
 * Holds a renderer and transform reference, both hidden from the Inspector.
 */
using AllaNor;
using XLua;


public class T4MBillBObjSC : UnityEngine.MonoBehaviour
{
    [UnityEngine.HideInInspector()]
    public UnityEngine.Renderer Render;

    [UnityEngine.HideInInspector()]
    public UnityEngine.Transform Transf;
}
