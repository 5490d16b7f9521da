/*
 * Shows one boss row in the VIP boss list and keeps that boss's table row and server counts for
 * the panel to read. The panel calls SetJsonData first and SetVIPBossServerData after it, since
 * FreshVIPInfo uses mDB's _enter_num. Clicking the row broadcasts the row itself so the panel can
 * select it.
 */
using AllaNor;
using DG.Tweening;
using UnityEngine;
 
public class VIPBossPanelItemData : MonoBehaviour
{
    public GameObject select_go;
    public GameObject attention_go;
    public UISprite bossHead_spr;
    public UILabel name_lbl;
    public UILabel level_lbl;
    public UILabel fresh_lbl;
    public GameObject redPoint_go;
    private bool isSelect = false;
    public bosswindowDB mDB;
    /// <summary>
    /// The count fields hold -1 until server data arrives; mVipCanEnterNum stays unchanged when
    /// _enter_num has no valid part for the player's VIP level.
    /// </summary>
    public int mCount = -1;
    public int mVipCanEnterNum = -1;
    public bool mNeedCount = true;
    public int mRedPoint = -1;
    public bool LevelEnough;
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    /// <summary>
    /// 设置显示内容
    /// </summary>
    public void SetJsonData(bosswindowDB db)
    {
        mDB = db;
        name_lbl.text = mDB._name;
        // An icon of -1, or an icon whose sprite is missing from the atlas, falls back to the
        // default head sprite.
        if (mDB._boss_icon != -1)
        {
            bossHead_spr.spriteName = StringHelper.BuildString(new object[] { "Big_head_Boss_", mDB._boss_icon });
            if (bossHead_spr.GetAtlasSprite() == null)
            {
                bossHead_spr.spriteName = "img_bosstx";
            }
        }
        else
        {
            bossHead_spr.spriteName = "img_bosstx";
        }
        bossHead_spr.MakePixelPerfect();
        int playerLevel = Global.mInterClient.mMainCharacter.mLevel;
        int openLevel = mDB._level;
        // The level label is green when the player meets _level and uses the not-enough color
        // otherwise; the panel's ClickBtn reads LevelEnough.
        LevelEnough = ConpareLevel(playerLevel, openLevel);
        if (LevelEnough)
        {
            level_lbl.text = "[10D210FF]" + Global.GetTotalLevelString(openLevel, true, false, false) + "[-]";
            return;
        }
        level_lbl.text = ColorFormatHelper.GetEnoughColorHex(false, false) + Global.GetTotalLevelString(openLevel, true, false, false) + "[-]";
    }
    //比较等级（玩家等级，关卡等级）
    private bool ConpareLevel(int playerLevel, int openLevel)
    {
        return playerLevel >= openLevel;
    }
    public void ClickItem()
    {
        MsgDispatch.SendMsg("VIPBossPanelItemData_ClickItem", this, false);
    }
    public void SetSelectState(bool state)
    {
        // A repeated call with the same state returns early, so the scale tween is not restarted.
        if (isSelect == state)
        {
            return;
        }
        isSelect = state;
        if (state)
        {
            GameObjectExpand.AFShow(select_go);
            // A selected row scales to 1.1 over 0.2 seconds and goes back to 1 when deselected.
            transform.DOScale(1.1f, 0.2f);
            return;
        }
        GameObjectExpand.AFHide(select_go);
        transform.DOScale(1f, 0.2f);
    }
 
    public void SetVIPBossServerData(int nCount, bool bNeedCost, int nRedPoint, int index)
    {
        mCount = nCount;
        mNeedCount = bNeedCost;
        mRedPoint = nRedPoint;
        redPoint_go.SetActive(mRedPoint == 1);
        FreshVIPInfo();
    }
    private void FreshVIPInfo()
    {
        int vip = Global.mInterClient.mMainCharacter.mVip;
        string[] enterNums = mDB._enter_num.Split('|');
        // _enter_num holds four 'vip;total' parts indexed by VIP level, and the part's vip field
        // must match. Example: at VIP 1 with part "1;5" and mCount 2, mVipCanEnterNum is 3 and the
        // label shows 3 of 5.
        if (enterNums.Length == 4 && vip <= enterNums.Length - 1)
        {
            string[] pair = enterNums[vip].Split(';');
            if (pair.Length == 2 && StringExpand.AFToInt(pair[0], 0) == vip)
            {
                int total = StringExpand.AFToInt(pair[1], 0);
                mVipCanEnterNum = total - mCount;
                if (mVipCanEnterNum <= 0)
                {
                    ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4, false);
                }
                else
                {
                    ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6, false);
                }
                fresh_lbl.text = Global.GetTip("BOSS_NUM", mVipCanEnterNum, total);
            }
        }
    }
 
    public void SetAttentionState(bool isShow)
    {
        // The count label moves to x 23 when the attention mark is shown and back to 15 when it is
        // hidden.
        if (isShow)
        {
            GameObjectExpand.AFShow(attention_go);
            TransformExpand.AFSetX(fresh_lbl.transform, 23f);
            return;
        }
        GameObjectExpand.AFHide(attention_go);
        TransformExpand.AFSetX(fresh_lbl.transform, 15f);
    }
}
