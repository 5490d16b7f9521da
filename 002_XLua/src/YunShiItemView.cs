/*
 * Displays one selectable cell. Init picks its icon and background sprites from the given index,
 * and IsShowSelect toggles the highlight.
 */
using UnityEngine;

public class YunShiItemView : MonoBehaviour {
    public UISprite selectspr_spr;
    public UISprite yunShiIcon_spr;
    public UISprite yunshiItemBg_spr;
    public int ItemIndex;
    void AddUIListeners()
    {

    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {

    }

    public void Init(int _index)
    {
        ItemIndex = _index;
        // Index 2 gives qiyun2 and img_wupinlan2.
        yunShiIcon_spr.spriteName = "qiyun" + ItemIndex;
        yunshiItemBg_spr.spriteName = "img_wupinlan" + ItemIndex;
    }

    public void IsShowSelect(bool isshow)
    {
        selectspr_spr.gameObject.SetActive(isshow);
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
