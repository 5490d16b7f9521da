/*
 * Draws one equipment slot in another character's equipment view. Awake resets the slot to an
 * empty look, and InitPos gives it a position number, object name and default label. SetEquipInfo
 * stores the item and owner id. It shows the spirit effect when needed, loading it only once per
 * instance, and fills quality, frame, effect, icon, level and stars from the definition in
 * InterClient.mItemDesp2. ClickItem sends a tips message carrying the item, or only its type id
 * for slot -28, plus the owner id.
 */
using InterMsg;
using static GarteRel.StaticData;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class OtherEquipsItemData : MonoBehaviour
{
    public GameObject star_go;
    public UISprite sprite_DefaultIcon_spr;
    public Transform effect_tf;
    public UILabel name_lbl;
    public GameObject num_go;
    public UILabel label_num_lbl;
    public UITexture tex_Icon_tex;
    public UISprite sprite_Qua_spr;
    public GameObject level_go;
    public UILabel label_level_lbl;
    public UISprite sprite_Effect_spr;
    public UISprite sprite_Tag_spr;
    public UISprite sprite_Frame_spr;

    /// <summary>
    /// Set by InitPos. Until then it is int.MaxValue, which no position in the shown list matches.
    /// </summary>
    private int mPosition = int.MaxValue;

    private InterItem mInterItem;

    private InterItemDef mInterItemDef;

    /// <summary>
    /// Owner id sent to the tips view as "srcid". It is -1 until SetEquipInfo runs.
    /// </summary>
    private int mTargetID = -1;

    /// <summary>
    /// Keeps repeated SetEquipInfo calls from loading a second effect under effect_tf.
    /// </summary>
    private bool effectSpawned = false;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        InitDefault();
    }

    public void ClickItem()
    {
        PlaySound();
        // Clicking an empty slot only plays the sound.
        if (mInterItem != null)
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            // Slot -28 sends only the type id. OtherEquipsPrefabData fills that slot with an item
            // that carries nothing but mTypeID.
            if (mPosition == -28)
            {
                param.Add("typeid", mInterItem.mTypeID);
            }
            else
            {
                param.Add("interitem", mInterItem);
            }
            param.Add("srcid", mTargetID);
            MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", param, true);
        }
    }

    private void InitDefault()
    {
        mInterItem = null;
        sprite_Qua_spr.spriteName = EquipUtil.GetQualityBgSprName(0);
        GameObjectExpand.AFShow(sprite_Qua_spr.gameObject);
        // The chained assignment sets both sprites to "effect_0".
        sprite_Frame_spr.spriteName = sprite_Effect_spr.spriteName = "effect_0";
        GameObjectExpand.AFHide(sprite_Frame_spr.gameObject);
        GameObjectExpand.AFHide(sprite_Effect_spr.gameObject);
        UITextureManager.Instance.ClearTexture(tex_Icon_tex);
        GameObjectExpand.AFHide(level_go);
        label_level_lbl.text = "";
        GameObjectExpand.AFHide(num_go);
        label_num_lbl.text = "";
        GameObjectExpand.AFShow(name_lbl.gameObject);
        GameObjectExpand.AFHide(effect_tf.gameObject);
    }

    public void InitPos(int pos)
    {
        mPosition = pos;
        // Setting name renames the GameObject. Position -4 becomes "Pos-4", which replaces the
        // name the caller set just before.
        name = "Pos" + mPosition.ToString();
        name_lbl.text = Global.GetEquipPosDefaultLabelName(mPosition);
    }

    public void SetEquipInfo(InterItem interItem, int targetID)
    {
        mInterItem = interItem;
        mTargetID = targetID;
        // The effect shows for any spirit level other than LEVEL0. In this class only InitDefault
        // hides it again.
        if (mInterItem.mSpiritLevel != (int)EquipSpiritLevel.LEVEL0)
        {
            if (!effectSpawned)
            {
                var param = new UIEffectParam();
                param.effectName = "equip_append_spirit_effect";
                param.uiCenterSprite = effect_tf.GetComponent<UISprite>();
                param.parentTf = effect_tf;
                param.loadDoneAction = (go) =>
                {
                    // Once loaded, the effect is scaled uniformly by 1.62.
                    go.transform.AFSetScaleAll(1.62f);
                };
                UIEffectManager.Instance.LoadUIEffect(param, SourceLoderType.EFECT);
                effectSpawned = true;
            }
            GameObjectExpand.AFShow(effect_tf.gameObject);    
        }
        // For an unknown type id, the slot keeps its default visuals and mInterItemDef keeps any
        // earlier value.
        if (InterClient.mItemDesp2.ContainsKey(mInterItem.mTypeID))
        {
            mInterItemDef = InterClient.mItemDesp2[mInterItem.mTypeID];
            ShowLevel();
            ShowExcellentStar();
            EquipUtil.SetItemQua(sprite_Qua_spr, mInterItemDef._DB._quality, 68);
            GameObjectExpand.AFShow(sprite_Frame_spr.gameObject);
            EquipUtil.SetItemEffect(sprite_Frame_spr, mInterItemDef._DB._quality);
            GameObjectExpand.AFHide(name_lbl.gameObject);
            // The sprite name comes from the quality, so quality 3 gives "effect_3".
            sprite_Effect_spr.spriteName = "effect_" + mInterItemDef._DB._quality.ToString();
            GameObjectExpand.AFShow(sprite_Effect_spr.gameObject);
            UITextureParam param = new UITextureParam(tex_Icon_tex.gameObject);
            // The icon path is the goods icon folder followed by the icon id.
            param.texturePath = AssetsManager.data_GoodIconPath + mInterItemDef._DB._icon_id.ToString();
            param.texture = tex_Icon_tex;
            UITextureManager.Instance.LoadTexture(param, true);
        }
    }

    private void ShowLevel()
    {
        EquipUtil.SetEquipType(level_go, label_level_lbl, mInterItemDef._DB._item_id);
    }

    private void ShowExcellentStar()
    {
        if (mInterItem == null)
        {
            GameObjectExpand.AFHide(star_go);
            return;
        }
        GameObjectExpand.AFShow(star_go);
        int childCount = star_go.transform.childCount;
        for (int i = 0; i < childCount; i++)
        {
            GameObject star = star_go.transform.GetChild(i).gameObject;
            // Each star child at an index below mExcellentStar is shown. With 5 children and 3
            // stars, children 0-2 show and 3-4 hide.
            if (i < mInterItem.mExcellentStar)
            {
                GameObjectExpand.AFShow(star);
            }
            else
            {
                GameObjectExpand.AFHide(star);
            }
        }
    }
}
