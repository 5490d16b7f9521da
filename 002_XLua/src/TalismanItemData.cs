/*
 * Displays one amulet entry. SetInfo stores the table row and fills in the quality frame, the icon
 * and the coloured name. SetState overlays a status badge. ClickItem broadcasts the component
 * itself, whose public mDB holds the row set by SetInfo.
 */
using DG.Tweening;
using ProtoBuf;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using XLua;
using AllaNor;
using static Item;

public class TalismanItemData : MonoBehaviour
{
	public UISprite sprite_bg;

	public UISprite sprite_iconbg;

	public UITexture tex_icon;

	public UISprite sprite_state;

	public UILabel label_state;

	public UILabel label_talismanName;

	public achieve_amuletDB mDB;

	[XLua.DoNotGen]
    public void SetInfo(achieve_amuletDB DB)
    {
        mDB = DB;
        SetDefaultInfo();
    }

    [XLua.DoNotGen]
    private void SetDefaultInfo()
    {
        // A null row leaves whatever visuals were shown before unchanged.
        if (mDB != null)
        {
            EquipUtil.SetItemQua(sprite_iconbg, mDB._quality, 68);
            LoadIcon(mDB._icon);
            label_talismanName.text = EquipUtil.GetEffectLabelColor(mDB._quality) + mDB._name;
        }
    }

    [XLua.DoNotGen]
    public void SetState(int state = 0)
    {
        // State 0 and any value other than 1 or 2 hide the badge; states 1 and 2 each set their
        // own sprite and tip text and then show both.
        switch (state)
        {
            case 0:
                GameObjectExpand.AFHide(sprite_state.gameObject);
                GameObjectExpand.AFHide(label_state.gameObject);
                break;
            case 1:
                sprite_state.spriteName = "img_hsebiao2";
                label_state.text = Global.GetTip("R_dressed");
                GameObjectExpand.AFShow(sprite_state.gameObject);
                GameObjectExpand.AFShow(label_state.gameObject);
                    break;
            case 2:
                sprite_state.spriteName = "img_lvsebiao3";
                label_state.text = Global.GetTip("T_I_D_11717");
                GameObjectExpand.AFShow(sprite_state.gameObject);
                GameObjectExpand.AFShow(label_state.gameObject);
                    break;
                default:
                    GameObjectExpand.AFHide(sprite_state.gameObject);
                    GameObjectExpand.AFHide(label_state.gameObject);
                    break;
        }
    }

    [XLua.DoNotGen]
    public void ClickItem()
    {
        // The component itself is the payload, so a listener gets access to its mDB and widgets.
        MsgDispatch.SendMsg("TalismanItemData_ClickItem", this, true);
    }

    [XLua.DoNotGen]
    private void LoadIcon(string name)
    {
        UITextureParam uITextureParam = new UITextureParam(tex_icon.gameObject);
        // The icon path is the goods icon directory followed by the row's icon name.
        uITextureParam.texturePath = AssetsManager.data_GoodIconPath + name;
        uITextureParam.texture = tex_icon;
        UITextureManager.Instance.LoadTexture(uITextureParam, true);
    }
}
