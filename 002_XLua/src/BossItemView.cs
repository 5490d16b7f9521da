/*
 * Drives one boss entry in a list, filled from either world-boss data or god-power-boss data
 * through SetWorldBossInfo or SetGodPowerBossInfo. Each setter reloads the name, level and icon
 * only when the boss record changes. It then recomputes canKill, stops any running countdown, and
 * either starts CountDown for a boss that is still reviving or shows its remaining HP, and it sets
 * the red point. Clicking the background plays a sound and broadcasts a selection message that
 * carries this view; the message name depends on which info was set.
 */
using UnityEngine;
using System.Collections;
using System;

using AllaNor;

public class bossItemView : MonoBehaviour
{
    /// <summary>
    /// Set by SetWorldBossInfo. BgClick and CountDown check it before godPowerBossInfo, so when it
    /// is non-null the item is treated as a world-boss entry.
    /// </summary>
    private WorldBoss.sWorldBossInfo worldInfo;
    private WorldBossDB worldDB;
    private GodPowerEquip.GodBossStu godPowerBossInfo;
    private GodPowerBossDB godPowerBossDB;
    /// <summary>
    /// Handle of the running CountDown. Both setters stop it before starting a new one, so only one
    /// countdown writes num_lbl.
    /// </summary>
    private Coroutine co;

    public GameObject select_go;
    public GameObject attentionFlag_go;
    public GameObject redPoint_go;
    public UISprite icon_spr;
    public UITexture icon_tex;
    public UILabel lv_lbl;
    public UILabel num_lbl;
    public UILabel name_lbl;
    public GameObject bg_go;

    /// <summary>
    /// Monster definition looked up when the boss record changes; its level feeds the level label
    /// and canKill.
    /// </summary>
    mondefDB mDb;

    /// <summary>
    /// Kept so CountDown can light the red point when the revive timer ends.
    /// </summary>
    bool canKill;
    #region Delegate
    #endregion
    /// <summary>
    /// Write-only; shows or hides the selection highlight.
    /// </summary>
    public bool Select
    {
        set
        {
            if (value)
            {
                GameObjectExpand.AFShow(select_go);
            }
            else
            {
                GameObjectExpand.AFHide(select_go);
            }
        }
    }

    public void SetWorldBossInfo(WorldBoss.sWorldBossInfo info, WorldBossDB db, int worldLv)
    {
        // Name, level and icon are reloaded only on the first call or when a record with a
        // different id arrives, so repeated refreshes of the same boss skip the lookups.
        if (worldDB != null)
        {
            if (worldDB._id != db._id)
            {
                worldDB = db;
                SetWorldBossDBInfo();
            }
        }
        else
        {
            worldDB = db;
            SetWorldBossDBInfo();
        }

        worldInfo = info;

        // Killable when the boss level does not exceed the player's level and the world level
        // reaches the record's required world level.
        canKill = (mDb._lvl <= Global.mInterClient.mMainCharacter.mLevel && !(worldLv < worldDB._needWorldLevel));

        if (co != null)
        {
            StopCoroutine(co);
        }
        SetRp(canKill && (worldInfo.nReliveTime <= 0));

        if (worldInfo.nReliveTime > 0)
        {
            co = StartCoroutine(CountDown());
        }
        else
        {
            // The remaining HP is divided by 100 before the percent sign is added, e.g. 5000
            // becomes "50%".
            num_lbl.text = Global.GetTip("BLOOD_NUM", StringHelper.BuildString(worldInfo.nRemainHp / 100, "%"));
        }
    }

    void SetWorldBossDBInfo()
    {

        mDb = JsonDB.Get_mondefDB(worldDB._boss_id);
        if (mDb != null)
        {
            lv_lbl.text = Global.GetTotalLevelString(mDb._lvl, true, true, false);
            // The level text is coloured by whether the player's level reaches the boss level.
            lv_lbl.color = ColorFormatHelper.GetEnoughColor((Global.mInterClient.mMainCharacter.mLevel >= mDb._lvl), true);
        }
        name_lbl.text = worldDB._name;

        SetIcon(StringHelper.BuildString("Big_head_Boss_", worldDB._boss_icon));
    }

    public void SetGodPowerBossInfo(GodPowerEquip.GodBossStu info, GodPowerBossDB db)
    {
        if (godPowerBossDB == null || godPowerBossDB._bossId != db._bossId)
        {
            godPowerBossDB = db;
            SetGodPowerBossDBInfo();
        }
        // A null info still updates the record fields but leaves canKill, the timer and the labels
        // from the previous call.
        if (info == null)
        {
            return;
        }
        godPowerBossInfo = info;

        // Killable when the player level meets the required level and the VIP level is not below
        // the required VIP level.
        canKill = (godPowerBossDB._needPlyLevel <= Global.mInterClient.mMainCharacter.mLevel && !(godPowerBossDB._needVipLevel > Global.mInterClient.mMainCharacter.mVipLevel));

        if (co != null)
        {
            StopCoroutine(co);
        }
        SetRp(canKill && (info.nReliveTime <= 0));

        if (info.nReliveTime > 0)
        {
            co = StartCoroutine(CountDown());
        }
        else
        {
            num_lbl.text = Global.GetTip("BLOOD_NUM", StringHelper.BuildString(info.nRemainHpPer / 100, "%"));
        }
    }

    void SetGodPowerBossDBInfo()
    {

        mDb = JsonDB.Get_mondefDB(godPowerBossDB._bossId);
        if (mDb != null)
        {
            lv_lbl.text = Global.GetTotalLevelString(mDb._lvl, true, true, false);
            lv_lbl.color = ColorFormatHelper.GetEnoughColor((Global.mInterClient.mMainCharacter.mLevel >= mDb._lvl), true);
        }
        name_lbl.text = godPowerBossDB._name;

        SetIcon(StringHelper.BuildString("Big_head_Boss_", godPowerBossDB._boss_icon));
    }

    public void SetRp(bool isShow)
    {
        redPoint_go.SetActive(isShow);
    }

    void SetIcon(string str)
    {
        icon_spr.spriteName = str;
        // Falls back to the generic boss head when the atlas has no sprite with the built name.
        if (icon_spr.GetAtlasSprite() == null)
        {
            icon_spr.spriteName = "img_bosstx";
        }
        icon_spr.MakePixelPerfect();
    }

    IEnumerator CountDown()
    {
        // The start value comes from worldInfo first, then from godPowerBossInfo; if neither is
        // set it stays 0 and the loop never runs.
        int countTime = 0;
        if (worldInfo != null)
        {
            countTime = worldInfo.nReliveTime;
        }
        else if (godPowerBossInfo != null)
        {
            countTime = godPowerBossInfo.nReliveTime;
        }
        // Ticks once a second. Starting from 3 it shows 3, 2 and 1; after the third wait it
        // reaches 0, lights the red point if canKill is set and shows full HP as "100%".
        while (countTime > 0)
        {
            num_lbl.text = StringHelper.BuildString(Global.GetTip("Remain_time"), TimeFormatHelper.Second2Display(countTime, true, true, true));
            yield return WaitForSecondsCache.WaitForSeconds_1;
            if (--countTime <= 0)
            {
                SetRp(canKill && (countTime <= 0));
                num_lbl.text = Global.GetTip("BLOOD_NUM", "100%");
            }
        }
    }

    #region OutPutFunc

    public int GetWorldBossId()
    {
        return worldDB._boss_id;
    }

    public WorldBossDB GetWorldBossDB()
    {
        return worldDB;
    }
    public WorldBoss.sWorldBossInfo GetWorldBossInfo()
    {
        return worldInfo;
    }

    /// <summary>
    /// Returns 0 when no god-power boss has been set.
    /// </summary>
    public int GetGodPowerBossId()
    {
        if (godPowerBossDB != null)
        {
            return godPowerBossDB._bossId;
        }
        return 0;
    }

    public GodPowerBossDB GetGodPowerBossDB()
    {
        return godPowerBossDB;
    }
    public GodPowerEquip.GodBossStu GetGodPowerInfo()
    {
        return godPowerBossInfo;
    }
    #endregion

    #region UIEvent

    void Awake()
    {
        AddUIListeners();
    }

    #region UI Built-In Calls

    void AddUIListeners()
    {
        UIEventListener.Get(bg_go).onClick = BgClick;
    }

    #endregion

    #region Sys

    void AddListeners()
    {
    }

    void RemoveListeners()
    {
    }

    #endregion


    public void SetAttention(bool flag)
    {
        attentionFlag_go.SetActive(flag);
    }

    public void BgClick(GameObject go)
    {
        PlaySound();

        // With neither info set, only the sound plays.
        if (worldInfo != null)
        {
            MsgDispatch.SendMsg("Select_WorldBossItem", this);
        }
        else if (godPowerBossInfo != null)
        {
            MsgDispatch.SendMsg("Select_GodPowerBossItem", this);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion

    #region Interface_LifeCircle

    #endregion
}
