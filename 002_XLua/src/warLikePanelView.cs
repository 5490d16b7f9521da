/*
 * Shows a support panel for two opposing sides and lets the player back one of them by paying
 * silver or gold. The sides are nations for mType "1", "3" and "4" and guilds for mType "2". Init
 * fills in the names, flags, ally markers, time and earlier purchase counts from its param, then
 * requests the support ratios. Ratio and purchase replies arrive as MsgDispatch messages, which
 * are registered in Awake and removed in OnDestroy. Clicking a side stores its id and ratio in
 * likeName and likeR and switches to a smaller purchase view. That view's prices and rewards come
 * from the WarAdvanceGiveALikeDB row for mType, and the mask click returns to the main view.
 */
using Country;
using DataLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

/// <summary>
/// The view holds two modes on one object: the main view (like_go, background 756x515) and the
/// purchase view (likePrice_go, background 654x420). Init, OnClickLike and MaskClick switch between
/// them.
/// </summary>
[Hotfix]
public class warLikePanelView : CustomBehavior
{
    public UILabel rName_lbl;
    public UILabel lName_lbl;
    public UILabel rightFlag_lbl;
    public UILabel leftFlag_lbl;
    public UISprite allyR_spr;
    public UISprite allyL_spr;
    public Transform bg_tf;
    public GameObject likePrice_go;
    public GameObject buy2_go;
    public UISprite price2_spr;
    public UILabel price2_lbl;
    public GameObject buy1_go;
    public UISprite price_spr;
    public UILabel price_lbl;
    public UILabel item2Num_lbl;
    public UILabel item1Num_lbl;
    public Transform item1_tf;
    public UILabel item1_lbl;
    public Transform item2_tf;
    public UILabel item2_lbl;
    public GameObject mask_go;
    public GameObject like_go;
    public GameObject left_go;
    public UILabel leftBtn_lbl;
    public GameObject right_go;
    public UILabel rightBtn_lbl;
    public UILabel rightR_lbl;
    public UILabel leftR_lbl;
    public UILabel time_lbl;
    public UISprite right_spr;
    public UISprite left_spr;

    int lNode; // 左边阵营节点
    int rNode; // 右边阵营节点

    /// <summary>
    /// Set by LeftClick and RightClick. SetRatioUI reads it to decide whether likeR follows lNode
    /// or rNode when a new ratio list arrives.
    /// </summary>
    bool isLeft;
    int likeR;//买谁满意度
    /// <summary>
    /// Id of the side being backed: lNameId or rNameId. It stays "" until a side is clicked, and
    /// while it is "" SetRatioUI leaves likeR untouched.
    /// </summary>
    string likeName = "";
    /// <summary>
    /// Mode code that Init derives from the param type. It is sent with every ratio and like
    /// request, compared against replies, and converted to an int to look up the price row.
    /// </summary>
    string mType = "1";
    /// <summary>
    /// Holds the country id as a string in nation modes and the guild name in guild mode. It is ""
    /// for an empty guild side, so ratio entries can never match that side.
    /// </summary>
    string lNameId;
    string rNameId;
    /// <summary>
    /// Price and reward row, loaded only in SetLikeUI. Buy2Click reads _GoldConsume from it, so it
    /// stays null until a side has been clicked and the row exists.
    /// </summary>
    private WarAdvanceGiveALikeDB DB;
    /// <summary>
    /// Earlier purchase counts keyed by side id (sId). Init merges each param's entries in,
    /// replacing ones with the same id, and SetLikeUI looks them up by likeName.
    /// </summary>
    private Dictionary<string, PlayerLikeInfo> likeInfo = new Dictionary<string, PlayerLikeInfo>();

    private void SetBg(int w, int h) {
        // Builds the shared background with the title tip, bg_tf as parent and OnClickClose as the
        // close action, then hands it off via SHOW_PUBBGPREFAB. Calling it again with other sizes
        // is how the panel resizes between its two views.
        PubBgPrefabParam bgParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("WARINFOTIP"), bg_tf, new Action(OnClickClose), PubBgPrefabType.BgType1, w, h);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, bgParam, true);
    }

    private void SetLikeUI() {
        // If no row exists for this mode, the price labels and rewards keep whatever the previous
        // call put there. Only the count labels below are refreshed.
        DB = JsonDB.Get_WarAdvanceGiveALikeDB(Convert.ToInt32(mType));
        if (DB != null) {
            price_lbl.text = DB._SilverConsume.ToString();
            price2_lbl.text = DB._GoldConsume.ToString();
            CreateItem(item1_tf, DB._SilverAwards);
            // The gold reward depends on the chosen side's ratio (likeR), while the silver reward
            // is a single fixed item string.
            SetGlodAward(likeR);
        }
        // Both count labels are cleared when there is no entry for likeName or the entry is null.
        // This stops the other side's counts from staying visible.
        if (likeInfo.ContainsKey(likeName)) {
            PlayerLikeInfo info = likeInfo[likeName];
            if (info != null) {
                item1Num_lbl.text = Global.GetTip("LIKE_1", info.nSilverFlag);
                item2Num_lbl.text = Global.GetTip("LIKE_2", info.nGlodFlag);
                return;
            }
            item1Num_lbl.text = "";
            item2Num_lbl.text = "";
            return;
        }
        item1Num_lbl.text = "";
        item2Num_lbl.text = "";
    }

    // 设置开启宝箱
    private void SetGlodAward(int num) {
        // _GoldAwards is '#'-separated entries of the form "min-max*itemInfo" with inclusive
        // bounds. With "0-4999*…#5000-10000*…" and num 6000, only the second entry's item is
        // built. If no range matches, item2_tf keeps its previous item. If several match, each
        // overwrites the same item view in turn.
        foreach (string award in DB._GoldAwards.Split('#')) {
            string[] awardParts = award.Split('*');
            string[] range = awardParts[0].Split('-');
            if (num >= Convert.ToInt32(range[0]) && num <= Convert.ToInt32(range[1])) {
                CreateItem(item2_tf, awardParts[1]);
            }
        }
    }

    // 创建物品
    private void CreateItem(Transform parent, string itemInfo) {
        // itemInfo is "typeId;count", and only the type id is passed on. A non-numeric part throws
        // FormatException from Convert.ToInt32.
        string[] itemParts = itemInfo.Split(';');
        int typeId = Convert.ToInt32(itemParts[0]);
        Convert.ToInt32(itemParts[1]);
        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mParent = parent;
        itemParam.mTypeID = typeId;
        // Reuses the existing item view under parent, so repeated calls refresh one item instead
        // of stacking children. Only an empty parent gets a new item built through
        // BUILDPUBLICITEM.
        if (parent.childCount > 0) {
            parent.GetComponentInChildren<PubItemView>().Create(itemParam);
            return;
        }
        MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, itemParam, false);
    }

	private void OnClickClose()
	{
	    UIManager.GetInstance().Close("warlikepanel");
	}

    private void OnClickLike() {
        // SetLikeUI must run after LeftClick or RightClick have set likeName and likeR, because it
        // looks up counts by likeName and picks the gold reward by likeR.
        SetLikeUI();
        SetBg(654, 420);
        GameObjectExpand.AFShow(likePrice_go);
        GameObjectExpand.AFHide(like_go);
    }

    private void ResetDic() {
    }

    /// <summary>
    /// Dispatches on the exact runtime type of param, so a subclass of one of the four types
    /// matches none of them. A null param throws. Each call starts in the main view with both ally
    /// markers hidden.
    /// </summary>
    public override void Init(object param) {
        GameObjectExpand.AFHide(allyR_spr.gameObject);
        GameObjectExpand.AFHide(allyL_spr.gameObject);
        GameObjectExpand.AFHide(likePrice_go);
        GameObjectExpand.AFShow(like_go);
        // Nation war: the attacker goes on the left and the defender on the right. The side ids
        // are the country ids as strings, so they can match the sId values in ratio replies.
        if (param.GetType() == typeof(WarAnnounce)) {
            mType = "1";
            WarAnnounce announce = param as WarAnnounce;
            for (int i = 0; i < announce.likeInfo.Count; i++) {
                string id = announce.likeInfo[i].sId;
                if (likeInfo.ContainsKey(id)) {
                    likeInfo[id] = announce.likeInfo[i];
                } else {
                    likeInfo.Add(id, announce.likeInfo[i]);
                }
            }
            SetNation(left_spr, announce.attackCountryId);
            SetNation(right_spr, announce.defenseCountryId);
            lName_lbl.text = JsonDB.Get_country_baseDB(announce.attackCountryId)._name;
            rName_lbl.text = JsonDB.Get_country_baseDB(announce.defenseCountryId)._name;
            lNameId = announce.attackCountryId.ToString();
            rNameId = announce.defenseCountryId.ToString();
            // Only the first matching case applies. If the player's nation is a combatant, its
            // ally (when mAllyNation > 0) is shown beside that side. If the player's ally is a
            // combatant, the player's own nation is shown as its ally instead.
            if (Global.mInterClient.mMainCharacter.mNation == announce.attackCountryId) {
                if (Global.mInterClient.mMainCharacter.mAllyNation > 0) {
                    allyL_spr.spriteName = Global.GetNationSprName((UtilCountryType)Global.mInterClient.mMainCharacter.mAllyNation);
                    GameObjectExpand.AFShow(allyL_spr.gameObject);
                }
            } else if (Global.mInterClient.mMainCharacter.mAllyNation == announce.attackCountryId) {
                allyL_spr.spriteName = Global.GetNationSprName((UtilCountryType)Global.mInterClient.mMainCharacter.mNation);
                GameObjectExpand.AFShow(allyL_spr.gameObject);
            } else if (Global.mInterClient.mMainCharacter.mNation == announce.defenseCountryId) {
                if (Global.mInterClient.mMainCharacter.mAllyNation > 0) {
                    allyR_spr.spriteName = Global.GetNationSprName((UtilCountryType)Global.mInterClient.mMainCharacter.mAllyNation);
                    GameObjectExpand.AFShow(allyR_spr.gameObject);
                }
            } else if (Global.mInterClient.mMainCharacter.mAllyNation == announce.defenseCountryId) {
                allyR_spr.spriteName = Global.GetNationSprName((UtilCountryType)Global.mInterClient.mMainCharacter.mNation);
                GameObjectExpand.AFShow(allyR_spr.gameObject);
            }
            if (announce.warTime > 0) {
                // The day comes from warTime, and the clock time from the first '-'-separated part
                // of the misc table's _war_time. For example, a _war_time of "20:00:00-21:00:00"
                // shows that day at 20:00:00. Convert.ToDateTime then parses the joined string
                // back before it is formatted for display.
                string[] warTimes = ModelManager.Instance.Get<NationSystemPanelViewData>().GetMiscDB()._war_time.Split('-');
                string date = TimeFormatHelper.GetDateTimeFrom1970Ticks(announce.warTime).ToString("yyyy-MM-dd");
                date = StringHelper.BuildString(date, " ", warTimes[0]);
                time_lbl.text = Convert.ToDateTime(date).ToString("MM月dd日 HH:mm:ss");
            }
        } else if (param.GetType() == typeof(GuildDomainWarAdvance)) {
            GuildDomainWarAdvance advance = param as GuildDomainWarAdvance;
            for (int i = 0; i < advance.likeInfo.Count; i++) {
                // The indexer adds or replaces each entry, which gives the same result as the
                // ContainsKey branches in the other modes.
                likeInfo[advance.likeInfo[i].sId] = advance.likeInfo[i];
            }
            mType = "2";
            GuildDataNode leftGuild = null;
            GuildDataNode rightGuild;
            // With one warring guild, an empty sBelongName puts it on the left and a non-empty one
            // puts it on the right. The other side shows the NONE text, the level-1 flag and an
            // empty id.
            if (advance.sWarringGuild.Count == 1) {
                if (string.IsNullOrEmpty(advance.sBelongName)) {
                    leftGuild = advance.sWarringGuild[0];
                    lNameId = leftGuild.sGuildName;
                    SetGuild(right_spr, 1);
                    rName_lbl.text = Global.GetTip("NONE_TEXT");
                    rNameId = "";
                    rightFlag_lbl.text = Global.GetTip("NONE_TEXT");
                    leftFlag_lbl.text = leftGuild.sGuildFlag;
                    lName_lbl.text = StringHelper.GetShortName(leftGuild.sGuildName);
                    SetGuild(left_spr, leftGuild.nGuildLevel);
                } else {
                    rightGuild = advance.sWarringGuild[0];
                    rNameId = rightGuild.sGuildName;
                    SetGuild(left_spr, 1);
                    lName_lbl.text = Global.GetTip("NONE_TEXT");
                    lNameId = "";
                    leftFlag_lbl.text = Global.GetTip("NONE_TEXT");
                    rightFlag_lbl.text = rightGuild.sGuildFlag;
                    rName_lbl.text = StringHelper.GetShortName(rightGuild.sGuildName);
                    SetGuild(right_spr, rightGuild.nGuildLevel);
                }
            } else {
                // Any count other than one takes index 0 as the right guild and index 1 as the
                // left one. This branch needs at least two entries.
                rightGuild = advance.sWarringGuild[0];
                leftGuild = advance.sWarringGuild[1];
                SetGuild(left_spr, leftGuild.nGuildLevel);
                lName_lbl.text = StringHelper.GetShortName(leftGuild.sGuildName);
                lNameId = leftGuild.sGuildName;
                leftFlag_lbl.text = leftGuild.sGuildFlag;
                rNameId = rightGuild.sGuildName;
                rightFlag_lbl.text = rightGuild.sGuildFlag;
                rName_lbl.text = StringHelper.GetShortName(rightGuild.sGuildName);
                SetGuild(right_spr, rightGuild.nGuildLevel);
            }
            if (advance.warTime > 0) {
                // Guild mode formats warTime directly with a format string from the tip table, and
                // does not add the misc war start time used in the other modes.
                string format = Global.GetTip("ChineseTime_1");
                time_lbl.text = TimeFormatHelper.GetDateTimeFrom1970Ticks(advance.warTime).ToString(format);
            }
        } else if (param.GetType() == typeof(EscortPrincessStu)) {
            mType = "3";
            EscortPrincessStu escort = param as EscortPrincessStu;
            for (int i = 0; i < escort.likeInfo.Count; i++) {
                string id = escort.likeInfo[i].sId;
                if (likeInfo.ContainsKey(id)) {
                    likeInfo[id] = escort.likeInfo[i];
                } else {
                    likeInfo.Add(id, escort.likeInfo[i]);
                }
            }
            SetNation(left_spr, escort.attackCountryId);
            SetNation(right_spr, escort.defenseCountryId);
            lName_lbl.text = JsonDB.Get_country_baseDB(escort.attackCountryId)._name;
            rName_lbl.text = JsonDB.Get_country_baseDB(escort.defenseCountryId)._name;
            lNameId = escort.attackCountryId.ToString();
            rNameId = escort.defenseCountryId.ToString();
            if (Global.mInterClient.mMainCharacter.mNation == escort.attackCountryId) {
                if (Global.mInterClient.mMainCharacter.mAllyNation > 0) {
                    allyL_spr.spriteName = Global.GetNationSprName((UtilCountryType)Global.mInterClient.mMainCharacter.mAllyNation);
                    GameObjectExpand.AFShow(allyL_spr.gameObject);
                }
            } else if (Global.mInterClient.mMainCharacter.mAllyNation == escort.attackCountryId) {
                allyL_spr.spriteName = Global.GetNationSprName((UtilCountryType)Global.mInterClient.mMainCharacter.mNation);
                GameObjectExpand.AFShow(allyL_spr.gameObject);
            } else if (Global.mInterClient.mMainCharacter.mNation == escort.defenseCountryId) {
                if (Global.mInterClient.mMainCharacter.mAllyNation > 0) {
                    allyR_spr.spriteName = Global.GetNationSprName((UtilCountryType)Global.mInterClient.mMainCharacter.mAllyNation);
                    GameObjectExpand.AFShow(allyR_spr.gameObject);
                }
            } else if (Global.mInterClient.mMainCharacter.mAllyNation == escort.defenseCountryId) {
                allyR_spr.spriteName = Global.GetNationSprName((UtilCountryType)Global.mInterClient.mMainCharacter.mNation);
                GameObjectExpand.AFShow(allyR_spr.gameObject);
            }
            if (escort.startTime > 0) {
                string[] warTimes = ModelManager.Instance.Get<NationSystemPanelViewData>().GetMiscDB()._war_time.Split('-');
                string date = TimeFormatHelper.GetDateTimeFrom1970Ticks(escort.startTime).ToString("yyyy-MM-dd");
                date = StringHelper.BuildString(date, " ", warTimes[0]);
                time_lbl.text = Convert.ToDateTime(date).ToString("MM月dd日 HH:mm:ss");
            }
        } else if (param.GetType() == typeof(CampWarStu)) {
            mType = "4";
            CampWarStu campWar = param as CampWarStu;
            for (int i = 0; i < campWar.likeInfo.Count; i++) {
                string id = campWar.likeInfo[i].sId;
                if (likeInfo.ContainsKey(id)) {
                    likeInfo[id] = campWar.likeInfo[i];
                } else {
                    likeInfo.Add(id, campWar.likeInfo[i]);
                }
            }
            SetNation(left_spr, campWar.attackCountryId);
            SetNation(right_spr, campWar.defenseCountryId);
            lName_lbl.text = JsonDB.Get_country_baseDB(campWar.attackCountryId)._name;
            rName_lbl.text = JsonDB.Get_country_baseDB(campWar.defenseCountryId)._name;
            lNameId = campWar.attackCountryId.ToString();
            rNameId = campWar.defenseCountryId.ToString();
            if (Global.mInterClient.mMainCharacter.mNation == campWar.attackCountryId) {
                if (Global.mInterClient.mMainCharacter.mAllyNation > 0) {
                    allyL_spr.spriteName = Global.GetNationSprName((UtilCountryType)Global.mInterClient.mMainCharacter.mAllyNation);
                    GameObjectExpand.AFShow(allyL_spr.gameObject);
                }
            } else if (Global.mInterClient.mMainCharacter.mAllyNation == campWar.attackCountryId) {
                allyL_spr.spriteName = Global.GetNationSprName((UtilCountryType)Global.mInterClient.mMainCharacter.mNation);
                GameObjectExpand.AFShow(allyL_spr.gameObject);
            } else if (Global.mInterClient.mMainCharacter.mNation == campWar.defenseCountryId) {
                if (Global.mInterClient.mMainCharacter.mAllyNation > 0) {
                    allyR_spr.spriteName = Global.GetNationSprName((UtilCountryType)Global.mInterClient.mMainCharacter.mAllyNation);
                    GameObjectExpand.AFShow(allyR_spr.gameObject);
                }
            } else if (Global.mInterClient.mMainCharacter.mAllyNation == campWar.defenseCountryId) {
                allyR_spr.spriteName = Global.GetNationSprName((UtilCountryType)Global.mInterClient.mMainCharacter.mNation);
                GameObjectExpand.AFShow(allyR_spr.gameObject);
            }
            if (campWar.startTime > 0) {
                string[] warTimes = ModelManager.Instance.Get<NationSystemPanelViewData>().GetMiscDB()._war_time.Split('-');
                string date = TimeFormatHelper.GetDateTimeFrom1970Ticks(campWar.startTime).ToString("yyyy-MM-dd");
                date = StringHelper.BuildString(date, " ", warTimes[0]);
                time_lbl.text = Convert.ToDateTime(date).ToString("MM月dd日 HH:mm:ss");
            }
        }
        // Sends both side ids, so each branch above must have set lNameId and rNameId before this
        // point. The ratio labels are filled when a Nation_likeRatio message reaches
        // ResultLikeRatioInfo.
        ModelManager.Instance.Get<NationSystemPanelViewData>().Send_LikeRatio(mType, lNameId, rNameId);
    }

    private void SetNation(UISprite nationSpr, int nation) {
        nationSpr.spriteName = Global.GetNationSprName((UtilCountryType)nation);
        nationSpr.MakePixelPerfect();
    }

    private void ResultLikeSucc(object param) {
        s_c_advance_do_like_succ succ = param as s_c_advance_do_like_succ;
        // Counts and ratios are updated only for a reply about the side currently chosen and the
        // current mode. nLikeType 1 updates the silver count and any other value updates the gold
        // count, matching the 1 and 2 sent by Buy1Click and Buy2Click.
        if (succ.sId.Equals(likeName) && mType.Equals(succ.nType)) {
            SetRatioUI(succ.list);
            if (succ.nLikeType == 1) {
                item1Num_lbl.text = Global.GetTip("LIKE_1", succ.nLikeFlag);
            } else {
                item2Num_lbl.text = Global.GetTip("LIKE_2", succ.nLikeFlag);
            }
            Global.Alert(Global.GetTip("LIKE_SUCC"), false);
        }
        // This runs whether or not the reply matched. It rebuilds the gold reward from likeR,
        // which SetRatioUI may just have changed.
        SetGlodAward(likeR);
    }

    private void ResultLikeRatioInfo(object param) {
        s_c_advance_like_ratio ratio = param as s_c_advance_like_ratio;
        SetRatioUI(ratio.list);
    }

    private void SetRatioUI(List<advance_like_ratio_node> list) {
        int otherIndex = 0;
        // Ratios are matched to sides by id. On a left match, the right ratio is also read from
        // the mirrored position count - i - 1. In a two-entry list, a left match at index 0 reads
        // the right ratio from index 1, and a later entry matching rNameId overwrites it.
        for (int i = 0; i < list.Count; i++) {
            if (list[i].sId.Equals(lNameId)) {
                lNode = list[i].nRatio;
                otherIndex = list.Count - i - 1;
                rNode = list[otherIndex].nRatio;
            } else if (list[i].sId.Equals(rNameId)) {
                rNode = list[i].nRatio;
            }
        }
        if (!string.IsNullOrEmpty(likeName)) {
            if (isLeft) {
                likeR = lNode;
            } else {
                likeR = rNode;
            }
        }
        // Ratios are shown divided by 100 using integer division, so an nRatio of 4567 displays as
        // 45 followed by "%". likeR keeps the undivided value for the reward ranges.
        leftR_lbl.text = StringHelper.BuildString(Global.GetTip("SUPPORT_R", lNode / 100), "%");
        rightR_lbl.text = StringHelper.BuildString(Global.GetTip("SUPPORT_R", rNode / 100), "%");
    }

    private void SetGuild(UISprite flagSpr, int lv) {
        // Levels missing from the table fall back to the level-1 row.
        Guild_levelDB levelDB = JsonDB.Get_Guild_levelDB(lv);
        if (levelDB == null) {
            levelDB = JsonDB.Get_Guild_levelDB(1);
        }
        // If the sprite's current atlas already contains the flag, it is used as is. Otherwise the
        // sprite switches to the YMFYL_Atlas1_1 atlas when that atlas is loaded, and both flag
        // labels are moved to (0, 3).
        if (flagSpr.atlas != null && flagSpr.atlas.GetSprite(levelDB._flag) != null) {
            flagSpr.spriteName = levelDB._flag;
            flagSpr.MakePixelPerfect();
            return;
        }
        if (Global.AtlasDic.ContainsKey("YMFYL_Atlas1_1")) {
            flagSpr.atlas = Global.AtlasDic["YMFYL_Atlas1_1"];
        }
        flagSpr.spriteName = levelDB._flag;
        flagSpr.MakePixelPerfect();
        TransformExpand.AFSetXY(leftFlag_lbl.transform, 0f, 3f);
        TransformExpand.AFSetXY(rightFlag_lbl.transform, 0f, 3f);
    }

    public void SetLookOrLike(bool isCanLike) {
        // Both side buttons are greyed when isCanLike is false and shown normally when it is true.
        Global.SetGreyRecursively(left_go, !isCanLike);
        Global.SetGreyRecursively(right_go, !isCanLike);
        // Only when the left sprite has a collider are both colliders set, and they are enabled
        // only when isCanLike is true; the right one is assumed to have a collider too.
        BoxCollider leftCollider = left_go.GetComponent<UISprite>().GetComponent<BoxCollider>();
        if (leftCollider != null) {
            leftCollider.enabled = isCanLike;
            right_go.GetComponent<UISprite>().GetComponent<BoxCollider>().enabled = isCanLike;
        }
    }

    private void AddUIListeners() {
        // Assigning onClick replaces any earlier handler on these objects, so calling this more
        // than once does not stack clicks.
        UIEventListener.Get(buy2_go).onClick = Buy2Click;
        UIEventListener.Get(buy1_go).onClick = Buy1Click;
        UIEventListener.Get(mask_go).onClick = MaskClick;
        UIEventListener.Get(left_go).onClick = LeftClick;
        UIEventListener.Get(right_go).onClick = RightClick;
    }

    private void AddListeners() {
        MsgDispatch.AddListener("Nation_likeRatio", new Action<object>(ResultLikeRatioInfo));
        MsgDispatch.AddListener("Nation_LikeSucc", new Action<object>(ResultLikeSucc));
    }

    private void RemoveListeners() {
        // The new delegates wrap the same method and target as the ones added, and C# delegate
        // equality treats such delegates as equal.
        MsgDispatch.RemoveListener("Nation_likeRatio", new Action<object>(ResultLikeRatioInfo));
        MsgDispatch.RemoveListener("Nation_LikeSucc", new Action<object>(ResultLikeSucc));
    }

    private void Awake() {
        // Awake opens the panel in main-view size and wires the buttons and messages once.
        // OnDestroy removes the two message listeners again.
        SetBg(756, 515);
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy() {
        RemoveListeners();
    }

    //花钞票购买
    public void Buy2Click(GameObject go) {
        PlaySound();
        TipParam param = new TipParam();
        // The price is read from DB when the button is clicked, so a side must already have been
        // clicked and its row must exist. The confirm callback uses this captured value.
        int needPrice = DB._GoldConsume;
        param.Text = Global.GetTip("S_LIKE_TIP", needPrice);
        param.RCallBack = () => {
            // Bound diamonds and diamonds are each checked on their own against the price and are
            // never added together. For a price of 100, 60 bound plus 50 unbound fails and leads
            // to the insufficient-funds prompt.
            if (Global.mInterClient.mMainCharacter.mDiamondBind >= needPrice || Global.mInterClient.mMainCharacter.mDiamond >= needPrice) {
                ModelManager.Instance.Get<NationSystemPanelViewData>().Send_Like(mType, likeName, 2);
                return;
            }
            param = new TipParam();
            param.Text = Global.GetTip("TIP_HEADICONBUY_NOTENUTH1");
            param.RCallBack = () => {
                // Confirming the insufficient-funds prompt opens another panel through
                // SystemOpenUtil.
                SystemOpenUtil.OpenPanel(1108, 2, false, null, 0);
            };
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, false);
        };
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, false);
    }

    //花wuli购买
    public void Buy1Click(GameObject go) {
        PlaySound();
        // The silver like is sent without a local balance check or a confirmation step. The result
        // comes back through ResultLikeSucc with nLikeType 1.
        ModelManager.Instance.Get<NationSystemPanelViewData>().Send_Like(mType, likeName, 1);
    }

    public void MaskClick(GameObject go) {
        PlaySound();
        SetBg(756, 515);
        // Returns to the main view: the background is resized to 756x515, bg_tf is set back to y =
        // 0, and the purchase view is hidden.
        TransformExpand.AFSetY(bg_tf, 0f);
        GameObjectExpand.AFHide(likePrice_go);
        GameObjectExpand.AFShow(like_go);
    }

    public void LeftClick(GameObject go) {
        PlaySound();
        // The side, its current ratio and its id are stored before OnClickLike, because SetLikeUI
        // and the Buy handlers read them.
        isLeft = true;
        likeR = lNode;
        likeName = lNameId;
        OnClickLike();
    }

    public void RightClick(GameObject go) {
        // This does the same as LeftClick for the right side. Setting isLeft to false makes later
        // ratio replies track rNode.
        isLeft = false;
        likeR = rNode;
        PlaySound();
        likeName = rNameId;
        OnClickLike();
    }

    public void PlaySound() {
        Global.OpenCloseSound();
    }
}
