/*
 * Shows a single reward icon cell inside a row's item grid and opens a tip panel when the cell is
 * tapped. WinLfMItemView calls InitInfoShow with the shared scroll view, the row data, the cell's
 * index and the item type id. The icon and the quality background come from the item definition
 * table. A tap compares the cell's world x with the panel logic's middle position to choose the
 * side of the tip's horizontal offset.
 */
using System;
using System.Collections.Generic;
using LogicLibrary;
using UnityEngine;
using AllaNor;


public class WinLfWinItemView : MonoBehaviour
{
    public UISprite bg_spr;
    public UISprite winItemIcon_spr;
    public UITexture winItemIcon_tex;

    private WinLookingForPanelLogic panelLogic;

    /// <summary>
    /// Index within the row's grid: 0 selects the _perc_80_reward tip, and any higher index selects
    /// the _perc_100_reward tip.
    /// </summary>
    private int selfLeft = 0;//左侧的第几个

    private resource_recoverDB selfDb;//自己对应结构
    public resource_recoverDB GetSlefDb
    {
        get
        {
            return selfDb;
        }
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(bg_spr.gameObject).onClick = OnClickBg;
    }

    private void AddListeners()
    {

    }
    private void RemoveListeners()
    {

    }

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }


    private void OnDestroy()
    {
        RemoveListeners();
    }


    public void InitInfoShow(UIScrollView uIScroll, resource_recoverDB db, int left = 0, int typeId = 0)
    {
        // Assigning the shared scroll view to the background's drag component lets a drag that
        // starts on the cell scroll the parent list.
        bg_spr.transform.GetComponent<UIDragScrollView>().scrollView = uIScroll;
        selfDb = db;
        selfLeft = left;
        ShowItemIcon(typeId);
    }

    private void ShowItemIcon(int typeId)
    {
        // An unknown type id leaves the background and icon as they were.
        itemdefDB itemDefData = JsonDB.Get_itemdefDB(typeId);
        if (itemDefData != null)
        {
            bg_spr.spriteName = EquipUtil.GetQualityBgSprName(itemDefData._quality);
            string icon = itemDefData._icon_id.ToString();
            // The atlas sprite is preferred. Otherwise the icon is loaded as a texture from the
            // goods icon path, and whichever widget is unused is hidden.
            if (winItemIcon_spr.atlas != null && winItemIcon_spr.atlas.GetSprite(icon) != null)
            {
                winItemIcon_spr.spriteName = icon.ToString();
                GameObjectExpand.AFShow(winItemIcon_spr.gameObject);
                GameObjectExpand.AFHide(winItemIcon_tex.gameObject);
            }
            else
            {
                UITextureParam tempUITextureParam = new UITextureParam(winItemIcon_tex.gameObject);
                tempUITextureParam.texturePath = AssetsManager.data_GoodIconPath + icon;
                tempUITextureParam.texture = winItemIcon_tex;
                UITextureManager.Instance.LoadTexture(tempUITextureParam, true);

                GameObjectExpand.AFShow(winItemIcon_tex.gameObject);
                winItemIcon_spr.spriteName = "";
                GameObjectExpand.AFHide(winItemIcon_spr.gameObject);
            }
        }
    }


    private void OnBgClickEvent()
    {
        // Cells at or left of the panel's middle x get OffsetX 110 and the rest get -110, both
        // with OffsetY -120. The offsets are passed to the tip panel together with the cell's
        // world position.
        if (this.transform.position.x <= GetPanelLogic().GetMiddlePosX)
        {
            Dictionary<string, System.Object> data = new Dictionary<string, System.Object>();
            if (selfLeft <= 0)
            {
                data.Add("Data", selfDb._perc_80_reward);
            }
            else
            {
                data.Add("Data", selfDb._perc_100_reward);
            }
            data.Add("Pos", new Vector2(this.transform.position.x, this.transform.position.y));
            data.Add("OffsetX", 110);
            data.Add("OffsetY", -120);
            UIManager.GetInstance().Open("winlfgetitemtippanel", data);
        }
        else
        {
            Dictionary<string, System.Object> data = new Dictionary<string, System.Object>();
            if (selfLeft <= 0)
            {
                data.Add("Data", selfDb._perc_80_reward);
            }
            else
            {
                data.Add("Data", selfDb._perc_100_reward);
            }
            data.Add("Pos", new Vector2(this.transform.position.x, this.transform.position.y));
            data.Add("OffsetX", -110);
            data.Add("OffsetY", -120);
            UIManager.GetInstance().Open("winlfgetitemtippanel", data);
        }
    }

    private void OnClickBg(GameObject go)
    {
        OnBgClickEvent();
    }

    /// <summary>
    /// Looks up the panel logic once and caches it for later clicks.
    /// </summary>
    private WinLookingForPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<WinLookingForPanelLogic>();
        }
        return panelLogic;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
