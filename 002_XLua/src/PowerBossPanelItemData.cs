/*
 * Four NGUI behaviours for boss panels, with every method, constructor included, first checking a
 * static delegate field of its own and, when that field holds a delegate, invoking it in place of
 * the C# body. PowerBossPanelItemData fills one boss list entry from a powerbossDB row, shows a
 * refresh countdown driven by a coroutine, and reports clicks through AllaNor.MsgDispatch.
 * ResurgenceBossPanelData finds a supreme boss row by definition id and shows the revive item
 * cost. SupremeBossLayerItemData labels a layer entry and reports clicks. SupremeBossNoticeData
 * opens a configured panel or closes its own.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using XLua;
/// <summary>
/// One boss entry in a list: SetPowerBossData fills it, SetSelectState and SetAttentionState toggle
/// overlays, and ClickItem sends the whole component as the message payload.
/// </summary>
public class PowerBossPanelItemData : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject select_go;
    public UnityEngine.GameObject attention_go;
    public UISprite bossHead_spr;
    public UILabel name_lbl;
    public UILabel level_lbl;
    public UILabel fresh_lbl;
    public UISprite stateTip_spr;
    public UnityEngine.GameObject redPoint_go;
    /// <summary>
    /// Holds the row from the last SetPowerBossData call; it is set even when that call then
    /// returns early because the row or its mondefDB entry is missing.
    /// </summary>
    public powerbossDB mDB;
    public mondefDB mMondefDB;
    /// <summary>
    /// Last selection state applied; it starts false, so a first SetSelectState(false) does
    /// nothing.
    /// </summary>
    private bool isSelect;
    /// <summary>
    /// Moment the countdown started; CountdownRoutine measures elapsed seconds from here, and it is
    /// set only when nIsRefresh is 1.
    /// </summary>
    private DateTime historyTime;
    private DateTime currentTime;
    private TimeSpan ts;
    private int downtime;
    private int lefttime;
    private int hh;
    private int min;
    private int sec;
    private string displayhour;
    private string displaymin;
    private string displaysec;
    /// <summary>
    /// Handle of the running countdown, kept so the next SetPowerBossData can stop it before the
    /// same label gets a second writer.
    /// </summary>
    private UnityEngine.Coroutine countdown;

    /// <summary>
    /// When this static field holds a delegate, PlaySound calls it with this instead of running its
    /// body; every other method below follows the same pattern with its own field.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound = null;
    public void PlaySound ()
    {
        XLua.__XLua_Gen_Delegate0 __gen_hotfix = __Hotfix0_PlaySound;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this);
        }
        else
        {
            Global.OpenCloseSound();
        }
    }

    private static XLua.__XLua_Gen_Delegate233 __Hotfix0_SetPowerBossData = null;
    public void SetPowerBossData (powerbossDB sorldBossDB, int freshTime, int nIsRefresh, int lastTime, int index)
    {
        XLua.__XLua_Gen_Delegate233 __gen_hotfix = __Hotfix0_SetPowerBossData;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this, sorldBossDB, freshTime, nIsRefresh, lastTime, index);
        }
        else
        {
            // Stopping comes before the null check, so passing a null row still ends a running
            // countdown while leaving the label showing its last text.
            if (this.countdown != null)
            {
                base.StopCoroutine(this.countdown);
            }
            this.mDB = sorldBossDB;
            if (this.mDB == null)
            {
                return;
            }
            // The PK tip is set from the boss row before the mondefDB lookup, so it updates even
            // when that lookup fails and the name, level and icon keep old values.
            this.SetState(this.mDB._pk);
            this.mMondefDB = JsonDB.Get_mondefDB(this.mDB._boss_id);
            if (this.mMondefDB == null)
            {
                return;
            }
            this.name_lbl.text = this.mMondefDB._name;
            int lvl = this.mMondefDB._lvl;
            // Level text gets a fixed color tag when the player's level is at least the boss
            // level, otherwise the tag from GetEnoughColorHex(false, false); "[-]" closes either
            // tag.
            if (this.ConpareLevel(Global.mInterClient.mMainCharacter.mLevel, lvl))
            {
                this.level_lbl.text = string.Concat(new object[]
                {
                    "[10D210FF]",
                    Global.GetTotalLevelString(lvl, true, false, false),
                    "[-]"
                });
            }
            else
            {
                this.level_lbl.text = string.Concat(new string[]
                {
                    ColorFormatHelper.GetEnoughColorHex(false, false),
                    Global.GetTotalLevelString(lvl, true, false, false),
                    "[-]"
                });
            }
            // Three refresh modes: 0 shows the refreshed tip and red point, 1 runs a countdown, -1
            // hides both; any other value leaves both as they were.
            if (nIsRefresh == 0)
            {
                GameObjectExpand.AFShow(this.fresh_lbl.gameObject);
                this.fresh_lbl.text = Global.GetTip("C_S_B_P_I_D_11590", new object[]
                {
                    "38FB14"
                });
                GameObjectExpand.AFShow(this.redPoint_go);
            }
            else if (nIsRefresh == 1)
            {
                this.historyTime = DateTime.Now;
                GameObjectExpand.AFHide(this.redPoint_go);
                GameObjectExpand.AFShow(this.fresh_lbl.gameObject);
                // Unity cannot start a coroutine on an inactive GameObject, so an entry filled
                // while hidden shows the label without any countdown text.
                if (this != null && base.gameObject.activeInHierarchy)
                {
                    // The countdown length is freshTime minus lastTime in seconds; a length of
                    // zero or less makes the routine write the refreshed tip on its first step.
                    this.countdown = base.StartCoroutine(this.Countdown(freshTime - lastTime));
                }
            }
            else if (nIsRefresh == -1)
            {
                GameObjectExpand.AFHide(this.fresh_lbl.gameObject);
                GameObjectExpand.AFHide(this.redPoint_go);
            }
            // An empty icon or "-1" uses the default head sprite; a named icon also falls back to
            // it when the atlas has no sprite under the built name.
            if (!string.IsNullOrEmpty(this.mDB._boss_icon) && !this.mDB._boss_icon.Equals("-1"))
            {
                this.bossHead_spr.spriteName = StringHelper.BuildString(new object[]
                {
                    "Big_head_Boss_",
                    this.mDB._boss_icon
                });
                if (this.bossHead_spr.GetAtlasSprite() == null)
                {
                    this.bossHead_spr.spriteName = "img_bosstx";
                }
            }
            else
            {
                this.bossHead_spr.spriteName = "img_bosstx";
            }
            this.bossHead_spr.MakePixelPerfect();
        }
    }

    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_SetState = null;
    private void SetState (int pk_state)
    {
        XLua.__XLua_Gen_Delegate4 __gen_hotfix = __Hotfix0_SetState;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this, pk_state);
        }
        else
        {
            // Values other than 0, 1 or 2 leave the tip sprite as it was.
            if (pk_state == 0)
            {
                GameObjectExpand.AFHide(this.stateTip_spr.gameObject);
            }
            else if (pk_state == 1)
            {
                GameObjectExpand.AFShow(this.stateTip_spr.gameObject);
                this.stateTip_spr.spriteName = "img_zyPK";
                this.stateTip_spr.MakePixelPerfect();
            }
            else if (pk_state == 2)
            {
                GameObjectExpand.AFShow(this.stateTip_spr.gameObject);
                this.stateTip_spr.spriteName = "img_kfPK";
                this.stateTip_spr.MakePixelPerfect();
            }
        }
    }

    private static XLua.__XLua_Gen_Delegate415 __Hotfix0_ConpareLevel = null;
    private bool ConpareLevel (int playerLevel, int openLevel)
    {
        XLua.__XLua_Gen_Delegate415 __gen_hotfix = __Hotfix0_ConpareLevel;
        if (__gen_hotfix != null)
        {
            return (bool)__gen_hotfix.Invoke(this, playerLevel, openLevel);
        }
        else
        {
            // Equal levels count as enough: player 50 against boss 50 returns true.
            if (playerLevel < openLevel)
            {
                return false;
            }
            return true;
        }
    }

    private static XLua.__XLua_Gen_Delegate24 __Hotfix0_SetAttentionState = null;
    public void SetAttentionState (bool isShow)
    {
        XLua.__XLua_Gen_Delegate24 __gen_hotfix = __Hotfix0_SetAttentionState;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this, isShow);
        }
        else if (isShow)
        {
            GameObjectExpand.AFShow(this.attention_go);
        }
        else
        {
            GameObjectExpand.AFHide(this.attention_go);
        }
    }

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ClickItem = null;
    public void ClickItem ()
    {
        XLua.__XLua_Gen_Delegate0 __gen_hotfix = __Hotfix0_ClickItem;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this);
        }
        else
        {
            // Listeners receive this component, from which they can read mDB and call
            // SetSelectState.
            AllaNor.MsgDispatch.SendMsg("PowerBossPanelItemData_ClickItem", this, false);
        }
    }

    private static XLua.__XLua_Gen_Delegate24 __Hotfix0_SetSelectState = null;
    public void SetSelectState (bool state)
    {
        XLua.__XLua_Gen_Delegate24 __gen_hotfix = __Hotfix0_SetSelectState;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this, state);
        }
        else if (this.isSelect != state)
        {
            // Reacting only to a change keeps repeated calls from restarting the scale tween.
            this.isSelect = state;
            if (state)
            {
                GameObjectExpand.AFShow(this.select_go);
                // DOTween scales the entry to 1.1 over 0.2 seconds when selected and back to 1
                // when not.
                DG.Tweening.ShortcutExtensions.DOScale(base.transform, 1.1f, 0.2f);
            }
            else
            {
                GameObjectExpand.AFHide(this.select_go);
                DG.Tweening.ShortcutExtensions.DOScale(base.transform, 1f, 0.2f);
            }
        }
    }

    private static XLua.__XLua_Gen_Delegate370 __Hotfix0_Countdown = null;
    private System.Collections.IEnumerator Countdown (int mtime)
    {
        XLua.__XLua_Gen_Delegate370 __gen_hotfix = __Hotfix0_Countdown;
        if (__gen_hotfix != null)
        {
            return (System.Collections.IEnumerator)__gen_hotfix.Invoke(this, mtime);
        }
        else
        {
            // The countdown body sits in a separate iterator so this method can return either the
            // delegate's enumerator or that one.
            return this.CountdownRoutine(mtime);
        }
    }

    private System.Collections.IEnumerator CountdownRoutine (int mtime)
    {
        // The refreshed tip is built once and reused by both exit paths of the loop.
        string refreshText = Global.GetTip("C_S_B_P_I_D_11590", new object[]
        {
            "38FB14"
        });
        while (true)
        {
            this.currentTime = DateTime.Now;
            // Elapsed time is summed from whole days, hours, minutes and seconds, dropping
            // milliseconds: 1 minute 5.8 seconds gives 65.
            this.ts = this.currentTime - this.historyTime;
            this.downtime = this.ts.Days * 86400;
            this.downtime += this.ts.Hours * 3600;
            this.downtime += this.ts.Minutes * 60;
            this.downtime += this.ts.Seconds;
            // Once elapsed time passes mtime, the refresh text is written and the coroutine ends.
            if (mtime >= this.downtime)
            {
                // For a remaining 3725 seconds: hh = 1, min = 125 / 60 = 2, sec = 5.
                this.lefttime = mtime - this.downtime;
                this.min = this.lefttime % 3600 / 60;
                this.hh = this.lefttime / 3600;
                this.sec = this.lefttime % 60;
                // The loop exits here when elapsed time exactly equals mtime, which makes lefttime
                // 0.
                if (this.lefttime <= 0)
                {
                    this.fresh_lbl.text = refreshText;
                    yield break;
                }
                // Each part is padded to two digits, so 3725 seconds shows "01:02:05".
                this.displayhour = (this.hh < 10) ? ("0" + this.hh.ToString()) : this.hh.ToString();
                this.displaymin = (this.min < 10) ? ("0" + this.min.ToString()) : this.min.ToString();
                this.displaysec = (this.sec < 10) ? ("0" + this.sec.ToString()) : this.sec.ToString();
                // Under an hour the hour part is dropped: 125 seconds shows "02:05".
                if (this.hh == 0)
                {
                    this.fresh_lbl.text = StringHelper.BuildString(new object[]
                    {
                        this.displaymin,
                        ":",
                        this.displaysec
                    });
                }
                else
                {
                    this.fresh_lbl.text = StringHelper.BuildString(new object[]
                    {
                        this.displayhour,
                        ":",
                        this.displaymin,
                        ":",
                        this.displaysec
                    });
                }
            }
            else
            {
                this.fresh_lbl.text = refreshText;
                yield break;
            }
            // Yields one frame per pass, so the label is recomputed every frame from the clock
            // rather than counting down a stored value.
            yield return null;
        }
    }

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ctor = null;
    public PowerBossPanelItemData ()
    {
        XLua.__XLua_Gen_Delegate0 __gen_hotfix = __Hotfix0_ctor;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this);
        }
    }
}
/// <summary>
/// Revive dialog for a supreme boss: Awake asks for the shared background, Init picks the boss row
/// and fills the cost, and the revive button sends the request and closes the panel.
/// </summary>
public class ResurgenceBossPanelData : CustomBehavior
{
    public UnityEngine.Transform bg_tf;
    public UITexture icon_tex;
    public UILabel downTip_lbl;
    public UIButton resurgence_btn;
    public UILabel btnName_lbl;
    public UILabel text_lbl;
    /// <summary>
    /// Boss definition id taken from Init's parameter; it is the key used to pick the
    /// supreme_bossDB row.
    /// </summary>
    private int mKey;
    private supreme_bossDB db;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResurgenceClick = null;
    public void ResurgenceClick ()
    {
        XLua.__XLua_Gen_Delegate0 __gen_hotfix = __Hotfix0_ResurgenceClick;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this);
        }
        else
        {
            this.OnClickResurgenceBtn();
        }
    }

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound = null;
    public void PlaySound ()
    {
        XLua.__XLua_Gen_Delegate0 __gen_hotfix = __Hotfix0_PlaySound;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this);
        }
        else
        {
            Global.OpenCloseSound();
        }
    }

    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Init = null;
    public override void Init (object param)
    {
        XLua.__XLua_Gen_Delegate5 __gen_hotfix = __Hotfix0_Init;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this, param);
        }
        else
        {
            // Convert.ToInt32 throws on a parameter it cannot convert.
            this.mKey = Convert.ToInt32(param);
            // The scan has no break, so when several rows share the definition id the last one in
            // dictionary order wins; with no match db keeps its earlier value and SetText skips a
            // null row.
            foreach (KeyValuePair<int, supreme_bossDB> keyValuePair in JsonDB.supreme_bossDBDict)
            {
                if (keyValuePair.Value._boss_def_id == this.mKey)
                {
                    this.db = keyValuePair.Value;
                }
            }
            this.SetText();
        }
    }

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SetText = null;
    private void SetText ()
    {
        XLua.__XLua_Gen_Delegate0 __gen_hotfix = __Hotfix0_SetText;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this);
        }
        else if (this.db != null)
        {
            this.text_lbl.text = Global.GetTip("P&R_B_P&2", new object[]
            {
                this.db._name
            });
            // _relive_item is read as "itemId;count"; with fewer than two parts nothing below the
            // name text is set, and non-numeric parts make int.Parse throw.
            string[] array = this.db._relive_item.Split(new char[]
            {
                ';'
            });
            if (array.Length > 1)
            {
                int itemId = int.Parse(array[0]);
                int needNum = int.Parse(array[1]);
                int itemNumInBag = InterMsg.InterItemDef.GetItemNumInBag(itemId);
                // With "1001;3" and 5 in the bag the label shows "5/3" after a green-looking tag;
                // with 1 in the bag it shows the shop price times 3.
                string colorTag = (itemNumInBag >= needNum) ? "[078707]" : "[FF0000]";
                if (itemNumInBag >= needNum)
                {
                    this.downTip_lbl.text = string.Concat(new string[]
                    {
                        colorTag,
                        itemNumInBag.ToString(),
                        "[-][461A18FF]/",
                        needNum.ToString()
                    });
                }
                else
                {
                    // When the bag is short the price comes from InShopPrice, which yields 0 for
                    // an item with no matching shop row, and the icon then loads for item id 19008
                    // instead of the required item.
                    this.downTip_lbl.text = "[461A18FF]" + (this.InShopPrice(itemId) * needNum).ToString();
                    itemId = 19008;
                }
                UITextureParam uitextureParam = new UITextureParam(this.icon_tex.gameObject);
                // The icon path is the goods icon folder from AssetsManager with the item id
                // appended.
                uitextureParam.texturePath = AssetsManager.data_GoodIconPath + itemId.ToString();
                uitextureParam.texture = this.icon_tex;
                UITextureManager.Instance.LoadTexture(uitextureParam, true);
            }
        }
    }

    private static XLua.__XLua_Gen_Delegate82 __Hotfix0_InShopPrice = null;
    private int InShopPrice (int id)
    {
        XLua.__XLua_Gen_Delegate82 __gen_hotfix = __Hotfix0_InShopPrice;
        if (__gen_hotfix != null)
        {
            return (int)__gen_hotfix.Invoke(this, id);
        }
        else
        {
            // Linear scan returning the first row in shop 1 with a matching item id, and 0 when
            // none matches.
            foreach (KeyValuePair<int, shop_itemDB> keyValuePair in JsonDB.shop_itemDBDict)
            {
                if (keyValuePair.Value._shopid == 1 && keyValuePair.Value._itemid == id)
                {
                    return keyValuePair.Value._price;
                }
            }
            return 0;
        }
    }

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake = null;
    private new void Awake ()
    {
        XLua.__XLua_Gen_Delegate0 __gen_hotfix = __Hotfix0_Awake;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this);
        }
        else
        {
            // Requests the shared background around bg_tf with the title tip and OnClickBtn as its
            // close callback; 458 and 319 are passed through as given.
            PubBgPrefabParam value = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("RESURGENCETIP", Array.Empty<object>()), this.bg_tf, new Action(this.OnClickBtn), PubBgPrefabType.BgType1, 458, 319);
            value.isBgShieldClosed = true;
            AllaNor.MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, value, false);
        }
    }

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnClickResurgenceBtn = null;
    private void OnClickResurgenceBtn ()
    {
        XLua.__XLua_Gen_Delegate0 __gen_hotfix = __Hotfix0_OnClickResurgenceBtn;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this);
        }
        else
        {
            SupremeBoss.c_s_supremeBoss_relive c_s_supremeBoss_relive = new SupremeBoss.c_s_supremeBoss_relive();
            // The request carries only the boss definition id from the row chosen in Init.
            c_s_supremeBoss_relive.bossDefId = this.db._boss_def_id;
            // Sent through Global.SendLuaMsg under "SupremeBoss" with id 103; the panel closes
            // right after sending.
            Global.SendLuaMsg<SupremeBoss.c_s_supremeBoss_relive>("SupremeBoss", 103, c_s_supremeBoss_relive);
            this.OnClickBtn();
        }
    }

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnClickBtn = null;
    public void OnClickBtn ()
    {
        XLua.__XLua_Gen_Delegate0 __gen_hotfix = __Hotfix0_OnClickBtn;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this);
        }
        else
        {
            // Closes this dialog by its registered name, also used as the background's close
            // callback.
            UIManager.GetInstance().Close("resurgencebosspanel");
        }
    }

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ctor = null;
    public ResurgenceBossPanelData ()
    {
        XLua.__XLua_Gen_Delegate0 __gen_hotfix = __Hotfix0_ctor;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this);
        }
    }
}
/// <summary>
/// One selectable layer entry whose stored index is what listeners of its click message read.
/// </summary>
public class SupremeBossLayerItemData : UnityEngine.MonoBehaviour
{
    public UILabel tip_lbl;
    public UISprite bg_spr;
    public UILabel layer_lbl;
    public int mIndex;
    public UnityEngine.Color layerSelectColor;
    public UnityEngine.Color layerUnSelectColor;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound = null;
    public void PlaySound ()
    {
        XLua.__XLua_Gen_Delegate0 __gen_hotfix = __Hotfix0_PlaySound;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this);
        }
        else
        {
            Global.OpenCloseSound();
        }
    }

    private static XLua.__XLua_Gen_Delegate392 __Hotfix0_SetLayerData = null;
    public void SetLayerData (int layer, string map_name, string tipName)
    {
        XLua.__XLua_Gen_Delegate392 __gen_hotfix = __Hotfix0_SetLayerData;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this, layer, map_name, tipName);
        }
        else
        {
            // mIndex is kept for listeners of the click message, which receive this component.
            this.mIndex = layer;
            // layer indexes Global.NumberToCharacter directly, so it must lie within that array's
            // bounds; the E_P_L_11341 tip is appended after it.
            this.layer_lbl.text = StringHelper.BuildString(new object[]
            {
                Global.NumberToCharacter[layer],
                Global.GetTip("E_P_L_11341", Array.Empty<object>())
            });
            this.tip_lbl.text = tipName;
        }
    }

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ClickLayerItem = null;
    public void ClickLayerItem ()
    {
        XLua.__XLua_Gen_Delegate0 __gen_hotfix = __Hotfix0_ClickLayerItem;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this);
        }
        else
        {
            AllaNor.MsgDispatch.SendMsg("SupremeBossLayerItemData_ClickLayerItem", this, false);
        }
    }

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ctor = null;
    public SupremeBossLayerItemData ()
    {
        XLua.__XLua_Gen_Delegate0 __gen_hotfix = __Hotfix0_ctor;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this);
        }
    }
}
/// <summary>
/// Notice panel with a button that opens a configured system panel and a close action.
/// </summary>
public class SupremeBossNoticeData : AFBaseData
{
    public UITexture petEquip_tex;
    public UITexture fashionEquip_tex;
    public UITexture refineItem_tex;

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ClickBtn = null;
    public void ClickBtn ()
    {
        XLua.__XLua_Gen_Delegate0 __gen_hotfix = __Hotfix0_ClickBtn;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this);
        }
        else
        {
            // Special notice row 4 supplies the panel to open; a missing row or an _open_uid of 0
            // or less makes the click do nothing.
            special_noticeDB special_noticeDB = JsonDB.Get_special_noticeDB(4);
            if (special_noticeDB != null && special_noticeDB._open_uid > 0)
            {
                SystemOpenUtil.OpenPanel(special_noticeDB._open_uid, null, false, null, 0);
            }
        }
    }

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Close = null;
    public void Close ()
    {
        XLua.__XLua_Gen_Delegate0 __gen_hotfix = __Hotfix0_Close;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this);
        }
        else
        {
            // Closes the panel registered under "secretbossnotice".
            UIManager.GetInstance().Close("secretbossnotice");
        }
    }

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound = null;
    public void PlaySound ()
    {
        XLua.__XLua_Gen_Delegate0 __gen_hotfix = __Hotfix0_PlaySound;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this);
        }
        else
        {
            Global.OpenCloseSound();
        }
    }

    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ctor = null;
    public SupremeBossNoticeData ()
    {
        XLua.__XLua_Gen_Delegate0 __gen_hotfix = __Hotfix0_ctor;
        if (__gen_hotfix != null)
        {
            __gen_hotfix.Invoke(this);
        }
    }
}
