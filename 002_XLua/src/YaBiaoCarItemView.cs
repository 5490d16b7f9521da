/*
 * Displays one selectable car cell. Init picks its icon and background sprites from the given
 * index, and IsShowSelect toggles the highlight.
 */
using UnityEngine;

public class YaBiaoCarItemView : MonoBehaviour {
    public UISprite selectspr_spr;
    public UISprite carIcon_spr;
    public UISprite ItemBg_spr;
    public int itemNum;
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
        itemNum = _index;
        // Index 3 gives img_hua3 and img_wupinlan3.
        carIcon_spr.spriteName = "img_hua" + itemNum;
        ItemBg_spr.spriteName = "img_wupinlan" + itemNum;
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
