/*
 * At start it sets a fixed bar size, turns on the scroll bar's Velvovan_IsChange flag and resets
 * the foreground's scale to one.
 */
using UnityEngine;

public class SevenDayScroll : MonoBehaviour
{
    public UIScrollBar Scroll;
    void Start()
    {
        Scroll.barSize = 0.1414f;
        Scroll.Velvovan_IsChange = true;
        Scroll.foregroundWidget.transform.localScale = Vector3.one;
    }

}
