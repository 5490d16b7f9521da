/*
 * Holds an icon and a name label for one list entry. Start binds a click that plays the open/close
 * sound and writes a debug log. InitShowInfo attaches the scroll view so that dragging the cell
 * scrolls the list.
 */
using UnityEngine;
using LogicLibrary;
using AllaNor;
using DG.Tweening;

public class Fashion_GuanZhiItemView : MonoBehaviour {

    public UISprite guanZhiIcon_spr;
    public UILabel name_lbl;

    private Color color1 = new Color(1,1,1,1);
    private Color color2 = new Color(0.34509804f, 0.24313726f, 0.1764706f,1);

    void AddUIListeners()
    {//添加UI监听
        UIEventListener.Get(gameObject).onClick = SelfItemClickEvent;
    }

    void AddListeners()
    {//添加事件监听
    }

    void RemoveListeners()
    {//移除事件监听
    }

    void Start()
    {
        AddUIListeners();
    }

    /// <summary>
    /// 点击自己的物品
    /// </summary>
    public void SelfItemClickEvent(GameObject go)
    {
        PlaySound();
        LoggerHelper.Debug("点击官职Item==");
    }

    /// <summary>
    /// 初始物品信息
    /// </summary>
    public void InitShowInfo(UIScrollView uIScrollView = null)
    {
        // Passing null leaves the UIDragScrollView without a scroll view to drive.
        transform.GetComponent<UIDragScrollView>().scrollView = uIScrollView;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
