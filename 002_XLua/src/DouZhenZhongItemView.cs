/*
 * Shows one slot of a formation: the hero placed there or, when the slot is empty, an add marker.
 * SetInfo keeps the ids, slot and level, looks up the hero's config row and redraws the slot. A
 * click then either warns that the formation is not held or opens the hero selection panel with
 * those values.
 */
using System.Collections.Generic;
using AllaNor;
using UnityEngine;

public class DouZhenZhongItemView : MonoBehaviour
{
    public UISprite itemBg_spr;

    public UISprite icon_spr;

    public UILabel itemName_lbl;

    public UISprite jia_spr;

    int petId = 0;

    int formationId = 0;

    int PosId = 0;

    int level = 0;

    /// <summary>
    /// Null when the lookup finds no row, and SetItemInfo then draws the slot as empty.
    /// </summary>
    pet_baseDB pet_BaseDB;

    /// <summary>
    /// Arguments for the selection panel. It is cleared before each click refills it, because
    /// Dictionary.Add throws on a key that is already present.
    /// </summary>
    Dictionary<string, int> dic = new Dictionary<string, int>();


    //添加界面监听
    private void AddUIListeners()
    {

    }

    //添加监听
    private void AddListeners()
    {
    }

    //移除监听
    private void RemoveListeners()
    {
    }

    // Use this for initialization
    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }
    void OnDestroy()
    {
        RemoveListeners();
    }

    public void SetInfo(int _petId, int _formationId, int _pos, int _lv)
    {
        petId = _petId;
        formationId = _formationId;
        PosId = _pos;
        level = _lv;

        pet_BaseDB = JsonDB.Get_pet_baseDB(petId);

        SetItemInfo();
    }


    /// <summary>
    /// An empty slot hides the icon, shows the add marker, blanks the name and sets a fixed
    /// background. A filled slot takes its icon from the current atlas or the dynamic atlas manager
    /// and sets a quality background.
    /// </summary>
    private void SetItemInfo()
    {
        if (pet_BaseDB == null)
        {
            icon_spr.gameObject.AFHide();
            jia_spr.gameObject.AFShow();
            itemName_lbl.text = "";
            itemBg_spr.spriteName = "img_wupinlan6";
            jia_spr.gameObject.AFShow();
        }
        else
        {
            icon_spr.gameObject.AFShow();
            jia_spr.gameObject.AFHide();
            if (icon_spr.atlas != null && icon_spr.atlas.GetSprite(pet_BaseDB._iconID) != null)
            {
                icon_spr.spriteName = pet_BaseDB._iconID;
            }
            else
            {
                DynamicIconAtlasManager._instance.SetSprite(pet_BaseDB._iconID, icon_spr);
            }

            itemName_lbl.text = pet_BaseDB._name;

            EquipUtil.SetItemQua(itemBg_spr, pet_BaseDB._quality, 68);
        }
    }

    //播放音效
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Level 0 means the formation is not unlocked, so an alert naming it is shown instead of the
    /// panel.
    /// </summary>
    public void ClickItemBg()
    {
        if (level == 0)
        {
            Global.Alert(Global.GetTip("LW_NONE_TIP", JsonDB.Get_pet_embattleDB(formationId)._name));
            return;
        }
        dic.Clear();
        dic.Add("formationId", formationId);
        dic.Add("petId", petId);
        dic.Add("FmPosId", PosId);
        dic.Add("level", level);
        UIManager.GetInstance().Open("shenjiangembattleselectpanel", dic);
    }
}
