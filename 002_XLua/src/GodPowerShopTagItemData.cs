/*
 * One tab in the god-power shop's left list. InitData stores the shop id, tab name and required
 * value. When the god-power equip logic model has data, it also shows a lock button and disables
 * the tab's own collider until the character's level reaches that value; otherwise the tab is left
 * unlocked. ItemClick repeats the level check: it shows an alert naming the requirement when the
 * check fails, and otherwise broadcasts this tab as the selected one. The Select setter only swaps
 * the name colour and background sprite.
 */
using DataLibrary;
using UnityEngine;
using XLua;

public class GodPowerShopTagItemData : MonoBehaviour
{
    // 神力需求数值
    public UILabel needPower_lbl;

    // 点击
    public UIButton itemClick_btn;

    // 名字
    public UILabel name_lbl;

    // 锁按钮
    public UIButton lock_btn;

    // 底图
    public UISprite BtnBg_spr;

    // 选择显示字色
    public Color selectNameColor;

    // 未选择显示字色
    public Color unselectNameColor;

    private int shopId;

    private int needPowerScore;

    [DoNotToLua]
    public int ShopId
    {
        get
        {
            return this.shopId;
        }
    }

    [DoNotToLua]
    public bool Select
    {
        set
        {
            this.name_lbl.effectColor = ((!value) ? this.unselectNameColor : this.selectNameColor);
            this.BtnBg_spr.spriteName = ((!value) ? "btn_sd_xiaoanjian2" : "btn_sd_xiaoanjian1");
        }
    }

    public bool IsGetToOpenLevel()
    {
        // True when the character's level is at least the stored value; for example, level 40
        // against a requirement of 30 passes.
        return Global.mInterClient.mMainCharacter.mLevel >= this.needPowerScore;
    }

    public void ItemClick()
    {
        if (!this.IsGetToOpenLevel())
        {
            this.LockClick();
        }
        else
        {
            AllaNor.MsgDispatch.SendMsg("GodPowerEquipPanelLogic_ClickShopTagItem", this, true);
        }
    }

    public void LockClick()
    {
        Global.Alert(Global.GetTip("G_P_S_P_1", new object[]
        {
            Global.GetTotalLevelString(this.needPowerScore, false, false, false)
        }), false, new object[0]);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void InitData(int shop_id, int need_power, string lay_name, UIScrollView uIScroll = null)
    {
        this.shopId = shop_id;
        this.needPowerScore = need_power;
        this.name_lbl.text = lay_name;
        // Both buttons forward drags to the given scroll view, so dragging on a tab scrolls the
        // tab list.
        this.itemClick_btn.gameObject.transform.GetComponent<UIDragScrollView>().scrollView = uIScroll;
        this.lock_btn.gameObject.transform.GetComponent<UIDragScrollView>().scrollView = uIScroll;
        GodPowerEquipPanelLogic godPowerEquipPanelLogic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
        if (godPowerEquipPanelLogic != null && godPowerEquipPanelLogic.godPowerEquipData != null)
        {
            this.lock_btn.gameObject.SetActive(!this.IsGetToOpenLevel());
            this.itemClick_btn.GetComponent<BoxCollider>().enabled = this.IsGetToOpenLevel();
            this.needPower_lbl.text = Global.GetTip("G_P_S_T_I_1", new object[]
            {
                need_power
            });
        }
        else
        {
            GameObjectExpand.AFHide(this.lock_btn.gameObject);
            this.itemClick_btn.GetComponent<BoxCollider>().enabled = true;
        }
        // The name label is visible only while the lock button is hidden.
        this.name_lbl.gameObject.SetActive(!this.lock_btn.gameObject.activeSelf);
    }
}
