/*
 * Displays one selectable item cell. Init picks its background and icon sprites by number, and
 * IsShowSelect toggles the selection highlight.
 */
using UnityEngine;


public class JiMaoXinItemView : MonoBehaviour {
    public UISprite itemSelect_spr;
    public UISprite itemIcon_spr;
    public UISprite itemBg_spr;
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

    public void Init(int _num)
    {
        itemNum = _num;
        // With 2, the sprite names become img_wupinlan12 and jimao2.
        itemBg_spr.spriteName = "img_wupinlan1" + itemNum;
        itemIcon_spr.spriteName = "jimao" + itemNum.ToString();
    }

    public void IsShowSelect(bool isShow)
    {
        itemSelect_spr.gameObject.SetActive(isShow);
    }

    public void ChangeItemBg(int _count)
    {

    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
