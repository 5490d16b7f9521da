/*
 * A list entry that shows one beauty's name, level, icon, lock or heart marker and red point, and
 * gathers the fate attributes tied to that beauty. InitData must run first, because it stores the
 * side panel, the level and the shared MeiRenData, and every later call reads mData or panelData.
 * Refresh repaints from the same data object but takes the level from mData.t_lv. A click notifies
 * the side panel and then repaints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 美人列表节点类
/// </summary>
public class MeiRenItemDataView : MonoBehaviour
{
    /// <summary>
    /// 美人名称
    /// </summary>
    public UILabel label_name;

    /// <summary>
    /// 美人亲密度
    /// </summary>
    public UILabel label_intimacy;

    /// <summary>
    /// 美人亲密度等级
    /// </summary>
    public UILabel label_intimacyLv;

    /// <summary>
    /// 美人头像
    /// </summary>
    public UISprite sprite_Icon;

    /// <summary>
    /// Load图头像
    /// </summary>
    public UITexture spirte_IconTex;

    /// <summary>
    /// 锁
    /// </summary>
    public UISprite sprite_suo;

    /// <summary>
    /// 心
    /// </summary>
    public UISprite sprite_Xin;

    /// <summary>
    /// 选中框
    /// </summary>
    public UISprite sprite_select;

    /// <summary>
    /// 等级
    /// </summary>
    public int ItemLevel;

    /// <summary>
    /// 红点状态
    /// </summary>
    public UISprite redPoint;

    /// <summary>
    /// Shared with whoever passed it to InitData, so state written here is visible through every
    /// other reference to the same object.
    /// </summary>
    public MeiRenData mData;

    /// <summary>
    /// 亲密度值
    /// </summary>
    public int ChangeExpValue;

    /// <summary>
    /// 侧边栏数据页
    /// </summary>
    public MeiRenPanelDataView panelData;

    /// <summary>
    /// 是否满级
    /// </summary>
    public bool isMax;

    /// <summary>
    /// 当前解锁的缘分
    /// </summary>
    public List<string> MeiRenItemCyValue = new List<string>();

    /// <summary>
    /// 当前激活的缘分
    /// </summary>
    public List<string> MeiRenJiHuoCyValue = new List<string>();

    /// <summary>
    /// 头像名字
    /// </summary>
    private string selfIconName;

    //唤醒
    private void Awake()
    {
    }

    // 添加UI事件监听 
    private void AddUIListeners()
    {
    }

    // 添加事件监听
    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    /// <summary>
    /// 美人item初始化数据
    /// </summary>
    /// <param name="_data"></param>
    /// <param name="_mdata"></param>
    /// <param name="_lv"></param>
    /// <param name="state"></param>
    public void InitData(MeiRenPanelDataView _data, MeiRenData _mdata, int _lv, int state)
    {
        panelData = _data;
        ItemLevel = _lv;

        mData = _mdata;
        // Overwrites the state on the shared object; SetItemData below reads it to choose between
        // the lock and the heart.
        mData.t_state = state;
        label_name.text = mData._beautyDb._name;
        RefreshIconShow(mData._beautyDb._Head_id);
        label_intimacyLv.text = ItemLevel.ToString();
        SetItemData();
        GetMeiRenJiHuoCyAtt();
    }

    /// <summary>
    /// 当前红点显示
    /// </summary>
    /// <param name="isShow"></param>
    public void SetPointShow(bool isShow)
    {
        // SetActive is called only when the red point's visibility actually changes; repeated
        // calls with the same value leave it untouched.
        if (redPoint.gameObject.activeSelf != isShow)
        {
            redPoint.gameObject.SetActive(isShow);
        }
    }

    public void Refresh()
    {
        // The level comes from mData.t_lv, not from the _lv given to InitData, so any value added
        // through SetLevel is replaced here.
        ItemLevel = mData.t_lv;
        label_name.text = mData._beautyDb._name;
        RefreshIconShow(mData._beautyDb._Head_id);
        label_intimacyLv.text = ItemLevel.ToString();
        SetItemData();
        GetMeiRenJiHuoCyAtt();
    }

    /// <summary>
    /// 刷新美人头像
    /// </summary>
    /// <param name="nameIcon"></param>
    private void RefreshIconShow(string nameIcon = "")
    {
        // The atlas sprite wins when the atlas holds a sprite with this name; otherwise the icon
        // is loaded as a texture from data_GoodIconPath plus the name.
        if (sprite_Icon.atlas != null && sprite_Icon.atlas.GetSprite(nameIcon) != null)
        {
            sprite_Icon.spriteName = nameIcon;
            GameObjectExpand.AFShow(sprite_Icon.gameObject);

            if (spirte_IconTex != null)
            {
                GameObjectExpand.AFHide(spirte_IconTex.gameObject);
            }
        }
        else
        {
            if (spirte_IconTex != null)
            {
                // selfIconName starts as null, so the first fallback always loads; later calls
                // with the same name only reshow the texture without loading it again.
                if (selfIconName != nameIcon)
                {
                    selfIconName = nameIcon;
                    UITextureParam textureParam = new UITextureParam(spirte_IconTex.gameObject);
                    textureParam.texturePath = AssetsManager.data_GoodIconPath + nameIcon;
                    textureParam.texture = spirte_IconTex;
                    UITextureManager.Instance.LoadTexture(textureParam, true);
                }

                GameObjectExpand.AFShow(spirte_IconTex.gameObject);
            }

            sprite_Icon.spriteName = "";
            GameObjectExpand.AFHide(sprite_Icon.gameObject);
        }
    }

    /// <summary>
    /// 获取该美人的缘分
    /// </summary>
    public void GetMeiRenJiHuoCyAtt()
    {
        // Both lists are cleared first, so repeated refreshes do not pile up duplicates.
        MeiRenItemCyValue.Clear();
        MeiRenJiHuoCyValue.Clear();
        // Every fate row whose _cy_belong matches this beauty goes into the unlocked list; it also
        // goes into the active list only when its id is in firendList. For example, with rows 5
        // and 6 belonging here and firendList {6}, both attributes are unlocked but only row 6's
        // is active.
        foreach (var temp in JsonDB.Beauty_FateDBDict.Values)
        {
            if (temp._cy_belong == mData.t_id)
            {
                MeiRenItemCyValue.Add(temp._cy_attribute);

                if (mData.firendList.Contains(temp._id))
                {
                    MeiRenJiHuoCyValue.Add(temp._cy_attribute);
                }
            }
        }
    }

    /// <summary>
    /// 点击美人ItemBandle
    /// </summary>
    public void ClickMeiRenItem()
    {
        // The side panel is told about the selection before this entry repaints itself from its
        // data.
        panelData.ClickMeiRenItem(this);
        Refresh();
    }

    public void SetItemData()
    {
        if (mData != null)
        {
            // Only state 2 shows the heart. Any other value, including the -1 default from
            // MeiRenData, shows the lock.
            if (mData.t_state == 2)
            {
                GameObjectExpand.AFHide(sprite_suo.gameObject);
                GameObjectExpand.AFShow(sprite_Xin.gameObject);
            }
            else
            {
                GameObjectExpand.AFShow(sprite_suo.gameObject);
                GameObjectExpand.AFHide(sprite_Xin.gameObject);
            }
        }
    }

    public bool GetItemState()
    {
        if (mData != null)
        {
            return mData.t_state == 2 ? true : false;
        }

        return false;
    }

    /// <summary>
    /// Adds a delta to ItemLevel, for example 3 + 2 = 5. The level label is not redrawn here, and
    /// the next Refresh resets ItemLevel from mData.t_lv.
    /// </summary>
    public void SetLevel(int _count)
    {
        ItemLevel += _count;
    }

    public int GetItemLevel()
    {
        return ItemLevel;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
