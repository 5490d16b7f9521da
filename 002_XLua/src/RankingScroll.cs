/*
 * Caches the UIScrollBar in Start and fixes its bar size and foreground scale. ReSetBarValue moves
 * the bar to 0, so it needs Start to have run first.
 */
using UnityEngine;
using XLua;

/// <summary>
/// 排行榜中的滚动条
/// </summary>
public class RankingScroll : MonoBehaviour {

    UIScrollBar Scroll = null;

    // Use this for initialization
    void Start () {
        Scroll = GetComponent<UIScrollBar>();
        Scroll.barSize = 0.13133f;
        Scroll.Karl_IsChange = true;
        Scroll.foregroundWidget.transform.localScale = Vector3.one;
	}

    public void ReSetBarValue()
    {
        Scroll.value = 0f;
    }

}
