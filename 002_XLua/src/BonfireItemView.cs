/*
 * Shows one wine slot: its quality background, an icon loaded by item id and the bag count, all
 * greyed when the count is zero or less. BonfireOnePanelView creates each slot and calls Init,
 * which sets the index and id before it loads the icon and count. From Awake until OnDestroy the
 * slot listens for message 1000003 to keep its count current. Clicking a slot that has stock
 * dismounts the player, starts the drink animation, records the slot's index in
 * BonfireAndDuiJiuLogic and sends a drink request; clicking an empty slot shows the item tips.
 */
using DataLibrary;
using InterMsg;
using LogicLibrary;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;
using Random = UnityEngine.Random;

public class BonfireItemView : MonoBehaviour
{
    //品级底图
    public UISprite wupBg_spr;
    //物品图片
    public UITexture wupIcon_spr;
    //物品数量
    public UILabel jiuNum_lbl;

    public UISprite selectspr_spr;

    public GameObject click_go;

    /// <summary>
    /// 1-based position set by the panel, from 1 to 6; it picks the quality background and is
    /// copied to BonfireAndDuiJiuLogic.index on click.
    /// </summary>
    private int item_index;

    /// <summary>
    /// Cached bag count; ClickItemBg reads this value, so it is only as fresh as the last SetData
    /// call or item-change message.
    /// </summary>
    private int item_num;

    public int itemID;

    public BonfireOnePanelView panelData;

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    void AddUIListeners()
    {
        UIEventListener.Get(click_go).onClick = ClickItemBg;
       
    }

    void AddListeners()
    {
        MsgDispatch.AddListener(1000003, Process_Item_Change);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener(1000003, Process_Item_Change);
    }

    /// <summary>
    /// itemID has to be set before CreatIconTex and SetData, because both read it.
    /// </summary>
    public void Init(int _index, int _id, BonfireOnePanelView _panelData)
    {
        panelData = _panelData;
        item_index = _index;
        itemID = _id;
        wupBg_spr.spriteName = BonfireAndDuiJiuLogic.GetQualityBg(item_index);
        CreatIconTex();
        SetData();
    }

    public void SetData()
    {
        item_num = InterItemDef.GetItemNumInBag(itemID);
        jiuNum_lbl.text = item_num.ToString();

        if (item_num <= 0)
        {
            Global.SetGrey(wupIcon_spr, true);
            Global.SetGrey(wupBg_spr, true);
        }
        else
        {
            Global.SetGrey(wupIcon_spr, false);
            Global.SetGrey(wupBg_spr, false);
        }
    }

    void Process_Item_Change(object param)
    {
        if (param != null)
        {
            // The payload is read as a string-to-int dictionary, and the slot refreshes only when
            // its item id appears among the values, not the keys.
            if (((Dictionary<string, int>)(param)).ContainsValue(itemID))
            {
                item_num = InterItemDef.GetItemNumInBag(itemID);
                jiuNum_lbl.text = item_num.ToString();

                if (item_num <= 0)
                {
                    Global.SetGrey(wupIcon_spr, true);
                    Global.SetGrey(wupBg_spr, true);
                }
                else
                {
                    Global.SetGrey(wupIcon_spr, false);
                    Global.SetGrey(wupBg_spr, false);
                }
            }
        }
    }

    public void CreatIconTex()
    {
        wupIcon_spr.name = (itemID).ToString();
        var param = new UITextureParam(wupIcon_spr.gameObject);
        param.texturePath = AssetsManager.data_GoodIconPath + (itemID).ToString();
        param.texture = wupIcon_spr;
        param.isMakePixelPerfect = false;
        UITextureManager.Instance.LoadTexture(param, true);
    }

    public void ShowSelect(bool _isShow)
    {
        selectspr_spr.gameObject.SetActive(_isShow);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void ClickItemBg(GameObject go)
    {
        if (item_num > 0)
        {
            if (DisplayMap.mTarget.IsOnMount())
            {
                DisplayMap.mTarget.DownMount3D();
            }

            if (DisplayMap.mTarget.mPlayer3DRenderComponent != null)
            {
                DisplayMap.mTarget.mPlayer3DRenderComponent.Drink(true);
            }
            BonfireAndDuiJiuLogic.index = item_index;
            ModelManager.Instance.Get<DuiJiuDangGeViewData>().Send_Drink(itemID);
        }
        else
        {
            Global.ShowItemTips(itemID);
        }

    }
}
