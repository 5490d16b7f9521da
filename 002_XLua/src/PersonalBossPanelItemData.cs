/*
 * Shows one row of the personal boss list: name, icon, level requirement coloured by whether the
 * player reaches it, remaining entries and a red point. Clicking broadcasts the row itself to the
 * panel, which handles selection. SetJsonData must run before SetPersonalServerData, which reads
 * mDB._level.
 */
using DG.Tweening;
using UnityEngine;
using AllaNor;

public class PersonalBossPanelItemData : MonoBehaviour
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
    /// -1 until SetPersonalServerData fills them from the server list.
    /// </summary>
    public int nCopyTypeID = -1;
    public int nEnterCountSum = -1;
    public int nEnterCount = -1;
    #region unity messege
    public void PlaySound() 
    {
        Global.OpenCloseSound();
    }
    #endregion

    #region Public func
    public void SetJsonData(bosswindowDB db)
    {
        mDB = db;
        name_lbl.text = mDB._name;
        // An icon id of -1 uses the default head sprite; icon 12 becomes "Big_head_Boss_12".
        if (mDB._boss_icon != -1)
        {
            bossHead_spr.spriteName = "Big_head_Boss_" + mDB._boss_icon;
        }
        else
        {
            bossHead_spr.spriteName = "head_Boss01";
        }
        bossHead_spr.MakePixelPerfect();
    }
    public void SetPersonalServerData(int CopeTypeId, int EnterCountSum, int EnterCount, int index)
    {
        nCopyTypeID = CopeTypeId;
        nEnterCountSum = EnterCountSum;
        nEnterCount = EnterCount;
        int playerLevel = Global.mInterClient.mMainCharacter.mLevel;
        int openLevel = mDB._level;
        // A fixed colour tag is used when the level is reached, otherwise the "not enough" colour.
        if (ConpareLevel(playerLevel, openLevel))
        {
            level_lbl.text = "[10D210FF]" + Global.GetTotalLevelString(openLevel) + "[-]";
        }
        else   
        {
            level_lbl.text = ColorFormatHelper.GetEnoughColorHex(false) + Global.GetTotalLevelString(openLevel) + "[-]";
        }

        // Example: 3 total with 1 used shows BOSS_NUM with 2 and 3; the red point needs entries
        // left and the level reached.
        int surTime = nEnterCountSum - nEnterCount;
        bool hasRedPoint = surTime > 0 && (playerLevel >= openLevel);
        redPoint_go.SetActive(hasRedPoint);
        
        fresh_lbl.text = Global.GetTip("BOSS_NUM", surTime, nEnterCountSum);
    }

    /// <summary>
    /// The label's x is 23 with the attention icon shown and 15 without.
    /// </summary>
    public void SetAttentionState(bool isShow)
    {
        if (isShow)
        {
            GameObjectExpand.AFShow(attention_go);

            fresh_lbl.transform.AFSetX(23);
        }
        else
        {
            GameObjectExpand.AFHide(attention_go);

            fresh_lbl.transform.AFSetX(15);
        }
    }

    public void ClickItem()
    {
        MsgDispatch.SendMsg("PersonalBossPanelItemData_ClickItem", this, false);
    }

    public void SetSelectState(bool state)
    {
        // Returning early keeps the scale tween from restarting on repeated calls.
        if (isSelect == state)
            return;

        isSelect = state;

        if (state)
        {
            GameObjectExpand.AFShow(select_go);
            transform.DOScale(1.1f, 0.2f);
        }
        else
        {
            GameObjectExpand.AFHide(select_go);
            transform.DOScale(1, 0.2f);
        }
    }
    #endregion

    #region private func

    /// <summary>
    /// Reaching exactly the open level counts as met.
    /// </summary>
    bool ConpareLevel(int playerLevel, int openLevel)
    {
        if(playerLevel < openLevel)
        {
            return false;
        }
        return true;
    }
    #endregion
}
