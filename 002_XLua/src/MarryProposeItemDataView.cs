/*
 * Drives one ring slot in the proposal UI. SetData either shows the select_go marker (item ID 0)
 * or looks the item up and shows its quality frame and icon texture, and a click on the background
 * opens the ring selection panel. Every method first checks its own static XLua hook field; when a
 * Lua replacement is registered there, the method hands the call over and skips its C# body. Awake
 * registers listeners and resets the visuals before any SetData call.
 */
using UnityEngine;
using AllaNor;
using XLua;

public class MarryProposeItemDataView : MonoBehaviour
{
    public UIButton iconBG_btn;
    public UISprite iconQuality_spr;
    public UITexture icon_tex;
    public GameObject select_go;

    void Awake()
    {
        if(null != __Hotfix0_Awake)
        {
            __Hotfix0_Awake(this);
            return;
        }
        AddUIListeners();
        AddListeners();
        Reset();
    }

    void OnDestroy()
    {
        if(null != __Hotfix0_OnDestroy)
        {
            __Hotfix0_OnDestroy(this);
            return;
        }
        RemoveListeners();
    }

    void Reset()
    {
        if(null != __Hotfix0_Reset)
        {
            __Hotfix0_Reset(this);
            return;
        }
        // A quality-0 frame and a hidden marker are the blank state that every SetData call starts
        // from.
        iconQuality_spr.spriteName = EquipUtil.GetQualityBgSprName(0);
        GameObjectExpand.AFHide(select_go);
    }


    void AddUIListeners()
    {
        if(null != __Hotfix0_AddUIListeners)
        {
            __Hotfix0_AddUIListeners(this);
            return;
        }
    }

    void AddListeners()
    {
        if(null != __Hotfix0_AddListeners)
        {
            __Hotfix0_AddListeners(this);
            return;
        }
    }

    void RemoveListeners()
    {
        if(null != __Hotfix0_RemoveListeners)
        {
            __Hotfix0_RemoveListeners(this);
            return;
        }
    }

    public void SetData(int itemID)
    {
        if(null != __Hotfix0_SetData)
        {
            __Hotfix0_SetData(this, itemID);
            return;
        }
        // Resetting first stops a previous item's quality frame and marker from carrying over. An
        // ID of 0 then only shows the marker and does not load an icon.
        Reset();
        if (itemID == 0)
        {
            GameObjectExpand.AFShow(select_go);
            return;
        }
        SetItemIcon(itemID, icon_tex);
    }

    void SetItemIcon(int itemID, UITexture texture)
    {
        if(null != __Hotfix0_SetItemIcon)
        {
            __Hotfix0_SetItemIcon(this, itemID, texture);
            return;
        }
        InterMsg.InterItemDef item;
        // An ID missing from mItemDesp2 leaves the slot in its reset state, with no error.
        if (InterClient.mItemDesp2.TryGetValue(itemID, out item))
        {
            EquipUtil.SetItemQua(iconQuality_spr, item._DB._quality, 68);
            if (texture != null)
            {
                // The path is data_GoodIconPath followed by the icon ID as text, so icon ID 5
                // gives data_GoodIconPath + "5". A null texture skips loading, but the quality
                // frame has already been set.
                UITextureParam textureParam = new UITextureParam(texture.gameObject);
                textureParam.texturePath = AssetsManager.data_GoodIconPath + item._DB._icon_id.ToString();
                textureParam.texture = texture;
                UITextureManager.Instance.LoadTexture(textureParam, true);
            }
        }
    }

    public void IconBGClick()
    {
        if(null != __Hotfix0_IconBGClick)
        {
            __Hotfix0_IconBGClick(this);
            return;
        }
        UIManager.GetInstance().Open("marryselectringpanel", null);
    }

    public void PlaySound()
    {
        if(null != __Hotfix0_PlaySound)
        {
            __Hotfix0_PlaySound(this);
            return;
        }
        Global.OpenCloseSound();
    }

    public MarryProposeItemDataView()
    {
        if (null != _c__Hotfix0_ctor)
        {
            _c__Hotfix0_ctor(this);
        }
    }

    /// <summary>
    /// Static hook slots, one per method. Each method checks its slot first and, if it is set, runs
    /// the hook instead of its own body.
    /// </summary>
    static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_Reset;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddListeners;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;

    static XLua.__XLua_Gen_Delegate4 __Hotfix0_SetData;

    static XLua.__XLua_Gen_Delegate355 __Hotfix0_SetItemIcon;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_IconBGClick;

    static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;
}
