/*
 * Drives the portrait panel for whatever the player is attacking. It switches between a player
 * layout and a boss layout, and keeps the health bars, labels, owner tag and head icon in step
 * with an InterGhost. All work arrives through MsgDispatch: the constructor subscribes seven
 * handlers and OnDestroy removes the same seven. Awake must run first to store the view, and
 * InitData then picks the layout, caches the cur_* widgets and draws the first bars. Only after
 * that can UpdataBossBlood redraw on each health change, since it reads those cached widgets and
 * the cached bar count. Bosses split max HP into stacked bars whose colours cycle every five,
 * while players show one percentage bar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using InterMsg;
using DataLibrary;
using DG.Tweening;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Holds no widgets of its own; everything it draws belongs to the BossHeadControllerView
    /// passed to Awake, and its coroutine runs on Global.uiMsgReceive.
    /// </summary>
    class BossHeadControllerLogic
    {
        #region 数值
        /// <summary>
        /// Set by Awake; every handler returns early while it is null, so messages that arrive
        /// before Awake are ignored.
        /// </summary>
        private BossHeadControllerView m_data = null;
        /// <summary>
        /// Ghost currently displayed, set by InitData and read by every later update, the owner
        /// message handler and RefreshFriend.
        /// </summary>
        private InterMsg.InterGhost m_ig = null;
        /// <summary>
        /// Number of stacked bars the max HP is divided into, recomputed in InitData; a value of 1
        /// makes a boss use the single percentage bar like a player.
        /// </summary>
        private int m_bloodNum = 5;
        /// <summary>
        /// HP seen on the previous update, compared with the new HP to tell a heal from a hit.
        /// </summary>
        private long m_lastBossBlood = 0;
        /// <summary>
        /// True when HP rose since the last update; the tween step then snaps the trailing bar
        /// instead of animating it, and clears the flag.
        /// </summary>
        private bool m_ifAddBlood = false;   //刷新频率实在太高，掉血和奖血分开单独判断一下
        /// <summary>
        /// One-shot request flag: ShowPlayerMsg sets it and RefreshFriend consumes it, so
        /// RefreshFriend does nothing unless a request is pending.
        /// </summary>
        private bool m_showPlayerMsg = false;

        /*-------------------------------以下为调整之后新方法---------------------*/
        private UILabel cur_level;
        /// <summary>
        /// The cur_* fields point at either the boss-panel or the player-panel widgets, chosen in
        /// InitData, so the update code can draw both layouts the same way.
        /// </summary>
        private UILabel cur_name;
        private UISprite cur_BloodSpr;      //显示当前血量
        private UISprite cur_nextBloodSpr;  //预测下一个条里的血量

        /// <summary>
        /// Trailing bar drawn behind cur_BloodSpr; it is tweened from the old fill down to the new
        /// one to show the amount just lost.
        /// </summary>
        private TweenFill cur_hpTF;         //血条

        /// <summary>
        /// Handle of the view's UpdateBossBlood coroutine started in InitData, kept so OnDisable
        /// can stop it.
        /// </summary>
        private Coroutine updateBloodCor;

        //扣血时头像抖动路径
        private Vector3[] mBossHead_MovePath = new Vector3[]
        {
            new Vector3(389f, -178f),
            new Vector3(396f, -188f),
            new Vector3(403f, -178f),
            new Vector3(396f, -188f),
            new Vector3(389f, -178f)
        };

        #endregion

        #region 逻辑方法
        /// <summary>
        /// The same seven handlers must be removed in OnDestroy, or the dispatcher keeps calling
        /// into this instance after the view is gone.
        /// </summary>
        public BossHeadControllerLogic()
        {
            //绑定消息
            MsgDispatch.AddListener(Message_Flag.BossHeadControllerLogic_Awake, Awake);
            MsgDispatch.AddListener(Message_Flag.BossHeadControllerLogic_Destroy, OnDestroy);
            MsgDispatch.AddListener(Message_Flag.BossHeadControllerLogic_OnDisable, OnDisable);

            MsgDispatch.AddListener(Message_Flag.BossHeadControllerLogic_InitData, InitData);
            MsgDispatch.AddListener(Message_Flag.BossHeadControllerLogic_UpdateBossBlood, UpdataBossBlood);
            MsgDispatch.AddListener(Message_Flag.BossHeadControllerLogic_ShowPlayerMsg, ShowPlayerMsg);
            MsgDispatch.AddListener((int)Message_Stype.SYSTEM_DYNAMIC_INFO_N2C, Process_S_C_DynamicOwnerInfoChange);
        }


        #region BossHeadControllerLogic_Awake 初始化

        /// <summary>
        /// param must be the BossHeadControllerView; the cast throws for any other type.
        /// </summary>
        private void Awake(object param)
        {
            m_data = (BossHeadControllerView)param;
            LuaAwake();
        }

        private void LuaAwake()
        {
            // Moves the level label to x = 0 within its parent while keeping its y and z.
            m_data.m_bossLevelLab.transform.localPosition = new Vector3(0, m_data.m_bossLevelLab.transform.localPosition.y, m_data.m_bossLevelLab.transform.localPosition.z);
        }
        #endregion



        #region BossHeadControllerLogic_OnDestroy 销毁

        private void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener(Message_Flag.BossHeadControllerLogic_Awake, Awake);
            MsgDispatch.RemoveListener(Message_Flag.BossHeadControllerLogic_Destroy, OnDestroy);
            MsgDispatch.RemoveListener(Message_Flag.BossHeadControllerLogic_OnDisable,OnDisable);

            MsgDispatch.RemoveListener(Message_Flag.BossHeadControllerLogic_InitData, InitData);
            MsgDispatch.RemoveListener(Message_Flag.BossHeadControllerLogic_UpdateBossBlood, UpdataBossBlood);
            MsgDispatch.RemoveListener(Message_Flag.BossHeadControllerLogic_ShowPlayerMsg, ShowPlayerMsg);
            MsgDispatch.RemoveListener((int)Message_Stype.SYSTEM_DYNAMIC_INFO_N2C, Process_S_C_DynamicOwnerInfoChange);
        }

        #endregion

        #region OnDisable 失活
        private void OnDisable(object param)
        {
            // The handle is only set once InitData has reached an attack target, so it may still
            // be null here.
            if(updateBloodCor!=null)
            {
                Global.uiMsgReceive.StopCoroutine(updateBloodCor);
            }
        }
        #endregion

        #region BossHeadControllerLogic_InitData 数据初始化
        /// <summary>
        /// Expects an InterGhost as param, and does nothing until Awake has supplied the view.
        /// </summary>
        private void InitData(object param)
        {
            if (null == m_data || param == null)
            {
                return;
            }
            
            m_ig = (InterGhost)param;

            //根据当前血量和最大血量判断怪物等级和阶数
            mondefDB mondef = JsonDB.Get_mondefDB(m_ig.mMonsterTypeID);
            if (mondef != null)
            {
                // A configured bar count above zero takes precedence over the HP ladder below.
                if (mondef._blood_num > 0)
                {
                    m_bloodNum = mondef._blood_num;
                }
                else if (m_ig.mMaxHp <= 1000000)
                {
                    // Without a configured count the bar count grows with max HP: up to 1,000,000
                    // gives 1, up to 4,000,000 gives 5, up to 20,000,000 gives 10, up to
                    // 50,000,000 gives 20, and above that 30. For example 12,000,000 max HP gives
                    // 10 bars of 1,200,000 each.
                    m_bloodNum = 1;
                }
                else if (m_ig.mMaxHp <= 4000000)
                {
                    m_bloodNum = 5;
                }
                else if (m_ig.mMaxHp <= 20000000)
                {
                    m_bloodNum = 10;
                }
                else if (m_ig.mMaxHp <= 50000000)
                {
                    m_bloodNum = 20;
                }
                else
                {
                    m_bloodNum = 30;
                }
            }
            else
            {
                // Same HP ladder as above, used when the monster type has no mondef entry.
                if (m_ig.mMaxHp <= 1000000)
                {
                    m_bloodNum = 1;
                }
                else if (m_ig.mMaxHp <= 4000000)
                {
                    m_bloodNum = 5;
                }
                else if (m_ig.mMaxHp <= 20000000)
                {
                    m_bloodNum = 10;
                }
                else if (m_ig.mMaxHp <= 50000000)
                {
                    m_bloodNum = 20;
                }
                else
                {
                    m_bloodNum = 30;
                }
            }


            // Seeds heal detection so the first UpdataBossBlood compares against the HP at display
            // time.
            m_lastBossBlood = m_ig.mHp;

            //判断目标类型   判断是Boss还是Player
            if (DisplayMap.mTarget != null && DisplayMap.mTarget.AttackTarget != null)
            {
                // Only two target kinds get a layout: players, and NPCs with the BossBlood bit set
                // in mTeXiao. For any other target the cur_* widgets keep whatever an earlier
                // InitData set.
                if (DisplayMap.mTarget.AttackTarget.mObjectType == (int)emSCObjectType.emSCObjectTypePlayer)
                {
                    //player
                    GameObjectExpand.AFHide(m_data.obj_BossPanel);
                    GameObjectExpand.AFShow(m_data.obj_PlayerPanel);

                    //玩家头像
                    m_data.sprite_PlayerHead.spriteName = Global.GetPlayerHeadIconName(m_ig.GetAppearanceID((int)emEquipType.emEquipType_LingCha), m_ig.mGhostGender, m_ig.mGhostJob, false);

                    //玩家头像背景
                    string bgID;
                    // The head frame is only changed when the ghost's system values carry a head
                    // background ID; otherwise the previous frame stays.
                    if (m_ig.mPlayerSystem.ContainsKey((int)emPlayerSystemValue.PlayerSystemValue_Head_BagID))
                    {
                        bgID = Global.GetPlayerHeadIconBgName(m_ig.mPlayerSystem[(int)emPlayerSystemValue.PlayerSystemValue_Head_BagID]);
                        // Prefers the sprite from the widget's atlas. If the atlas lacks that
                        // name, it loads a texture file from data_GoodIconPath plus the ID and
                        // clears the sprite name so only the texture shows.
                        if (m_data.sprite_PlayerHeadBg.atlas != null && m_data.sprite_PlayerHeadBg.atlas.GetSprite(bgID) != null)
                        {
                            //图集更新
                            m_data.sprite_PlayerHeadBg.spriteName = bgID;
                            GameObjectExpand.AFShow(m_data.sprite_PlayerHeadBg.gameObject);
                            if (m_data.sprite_PlayerHeadBgTex != null)
                            {
                                GameObjectExpand.AFHide(m_data.sprite_PlayerHeadBgTex.gameObject);
                            }
                        }
                        else
                        {
                            //贴图更新
                            UITextureParam uITextureParam = new UITextureParam(m_data.sprite_PlayerHeadBgTex.gameObject);
                            uITextureParam.texturePath = AssetsManager.data_GoodIconPath + bgID;
                            uITextureParam.texture = m_data.sprite_PlayerHeadBgTex;
                            UITextureManager.Instance.LoadTexture(uITextureParam);

                            m_data.sprite_PlayerHeadBg.spriteName = "";
                            GameObjectExpand.AFShow(m_data.sprite_PlayerHeadBgTex.gameObject);
                        }
                    }

                    //玩家阵营
                    InterGhost chuanQi = null;
                    Player3D attackTarget = DisplayMap.mTarget.AttackTarget as Player3D;
                    // The nation comes from the map's ghost table, keyed by the target's ID as a
                    // string; if no ghost is found the camp icon is left unchanged.
                    if (Global.mInterClient.mMap.mGhosts.TryGetValue(attackTarget.mID.ToString(), out chuanQi))
                    {
                        //设置阵营头像
                        m_data.playerCamp_spr.spriteName = Global.GetCountryIconName(chuanQi.mNation);
                    }

                    // From here on all drawing goes through these cached references, which now
                    // point into the player panel.
                    cur_name = m_data.label_name;
                    cur_level = m_data.label_level;
                    cur_BloodSpr = m_data.sprite_curBlood;
                    cur_nextBloodSpr = m_data.m_nextBloodSpr;
                    cur_hpTF = m_data.player_HpTF;
                }
                else if (DisplayMap.mTarget.AttackTarget.mObjectType == (int)emSCObjectType.emSCObjectTypeNpc
                    && CheckFuncHelper.CheckBinary(DisplayMap.mTarget.AttackTarget.mTeXiao, (int)emNPCClientFlag.emNPCClientFlag_BossBlood))  //Boss 加一个判断吧，物品怪是不需要显示血量的
                {
                    //boss
                    GameObjectExpand.AFShow(m_data.obj_BossPanel);
                    GameObjectExpand.AFHide(m_data.obj_PlayerPanel);

                    cur_name = m_data.m_bossNameLab;
                    cur_level = m_data.m_bossNameLevel;
                    // Boss levels are tinted dark yellow.
                    cur_level.color = ColorFormatHelper.GetUIColor(UtilUIColor.Yellow_Dark);
                    cur_BloodSpr = m_data.m_curBloodSpr;
                    cur_nextBloodSpr = m_data.m_nextBloodSpr;
                    cur_hpTF = m_data.m_hpTF;

                    #region 神力装备 以后需要的话该成通用配置
                    GodPowerBossDB godPowerBossDB = null;
                    {
                        // Linear scan for the first god power entry whose _bossId matches this
                        // monster type.
                        foreach (var item in JsonDB.GodPowerBossDBDict.Values)
                        {
                            if (item._bossId == m_ig.mMonsterTypeID)
                            {
                                godPowerBossDB = item;
                                break;
                            }
                        }

                        GodPowerEquipPanelLogic logic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();

                        // The tip appears only when the boss has an entry and the local player's
                        // god power is below its requirement. In every other case, including a
                        // null panel logic or null equip data, it is hidden.
                        if (godPowerBossDB != null &&
                            logic != null &&
                            logic.godPowerEquipData != null &&
                            godPowerBossDB._needGodPowerValue > logic.godPowerEquipData.nGodPowerValue)
                        {
                            GameObjectExpand.AFShow(m_data.godPowerBossTips_go);
                            m_data.godPowerBossTips_lbl.text = Global.GetTip("B_H_P_4", godPowerBossDB._needGodPowerValue);
                        }
                        else
                        {
                            GameObjectExpand.AFHide(m_data.godPowerBossTips_go);
                        }
                    }

                    #endregion
                }
            }


            //Boss Buff
            Global.mInterClient.ReqGetStatus((int)m_ig.mID, (int)emStatesGetType.STATESGT_MORE, 0);

            //buff显示初始化
            if (BuffManagerData.InstanceOther!=null)
            {
                // Resets the secondary buff display to this ghost's ID; the ReqGetStatus call just
                // above asks the server for that ghost's statuses.
                BuffManagerData.InstanceOther.Init(m_ig.mID);
            }
            

            // A renamed object shows its SpecialName instead of mName, and in that case the owner
            // tag below is left as it was.
            Player3D player = (Player3D)DisplayMap.mLayerMid.find_object(m_ig.mID);
            if (null != player && !string.IsNullOrEmpty(player.SpecialName))  //如果更换名称
            {
                if (cur_name != null)
                {
                    cur_name.text = StringHelper.GetShortName(player.SpecialName);
                }                
                
            }
            else
            {
                //设置名字
                if (cur_name != null)
                {
                    cur_name.text = StringHelper.GetShortName(m_ig.mName);
                }

                #region 新增占用者  仅创建宝箱使用
                // The owner tag shows only when the ghost carries an owner name, and an owner
                // group flag of 1 appends an extra tip string. Process_S_C_DynamicOwnerInfoChange
                // later updates the same label from server messages.
                if (!string.IsNullOrEmpty(m_ig.mOwnerName))
                {
                    string ownerName = StringHelper.GetShortName(m_ig.mOwnerName);
                    if (m_ig.mOwnerGroupFlag == 1)
                    {
                        ownerName += Global.GetTip("B_H_C_L_10791");
                    }

                    m_data.ownerName_lbl.text = ownerName;
                    GameObjectExpand.AFShow(m_data.ownerMsg_go);
                }
                else
                {
                    m_data.ownerName_lbl.text = "";
                    GameObjectExpand.AFHide(m_data.ownerMsg_go);
                }

                ChangeBossNameLevelPos();

                #endregion
            }


            if (cur_level != null)    //设置等级
            {
                // Some unique IDs take their level from the mondef table, parsed with
                // Convert.ToInt32; the others use the ghost's live level.
                if (Global.NeedShowDBLevel(m_ig.mUniqueID))
                {
                    mondefDB mondefData = JsonDB.Get_mondefDB(Convert.ToInt32(m_ig.mUniqueID));
                    cur_level.text = Global.GetTotalLevelString(mondefData._lvl, true);
                }
                else
                {
                    // AFToInt falls back to 0 for an unparsable ID, and boss types 4 and 7 show no
                    // level at all.
                    mondefDB mondefData = JsonDB.Get_mondefDB(StringExpand.AFToInt(m_ig.mUniqueID, 0));
                    if(mondefData != null)
                    {
                        if (mondefData._boss_type == (int)EMBossType.BOSS_TYPE_4
                            || mondefData._boss_type == (int)EMBossType.BOSS_TYPE_7)
                        {
                            cur_level.text = "";
                        }
                        else
                        {
                            cur_level.text = Global.GetTotalLevelString(m_ig.mLevel, true);
                        }
                    }
                    else
                    {
                        cur_level.text = Global.GetTotalLevelString(m_ig.mLevel, true);
                    }
                }
            }

            if (DisplayMap.mTarget != null && DisplayMap.mTarget.AttackTarget != null)
            {
                // Players and single-bar bosses both use one bar whose fill is HP / max HP, with
                // the stack counter hidden.
                if (DisplayMap.mTarget.AttackTarget.mObjectType == ((int)emSCObjectType.emSCObjectTypePlayer) || 1 == m_bloodNum)
                {
                    //玩家血条百分比
                    m_data.m_hpNum.enabled = false;
                    // For example 750 of 1,000 HP fills 0.75, and the label at the end of this
                    // branch reads 75.0%.
                    cur_BloodSpr.fillAmount = (float)m_ig.mHp / m_ig.mMaxHp;
                    // Outside union and no-cross attack modes the colour shows allegiance: a same
                    // or allied country gets the index-1 sprite, and anyone else the red sprite
                    // from -1. In those two modes the bar is always red.
                    if (Global.mInterClient.mMainCharacter.mAttackMode != (int)AttackModeType.ATTACKTYPE_UNION && Global.mInterClient.mMainCharacter.mAttackMode != (int)AttackModeType.ATTACKTYPE_NOCROSS)  //跨服模式为联盟时或切磋时红血
                    {
                        {
                            //是否同组，同军团
                            if (UtilGameHelper.IsSameCountryOrAllyCountry((DisplayMap.mTarget.AttackTarget as Player3D).mID.ToString()))
                            {
                                cur_BloodSpr.spriteName = GetBOSSHpSpriteName(1);
                            }
                            else
                            {
                                cur_BloodSpr.spriteName = GetBOSSHpSpriteName(-1);
                            }
                        }
                    }
                    else
                    {
                        cur_BloodSpr.spriteName = GetBOSSHpSpriteName(-1);
                    }


                    cur_nextBloodSpr.enabled = false;
                    m_data.playerBloodNum_lbl.text = StringHelper.BuildString((((float)m_ig.mHp / m_ig.mMaxHp) * 100).ToString("f1"), "%");
                }
                else
                {
                    m_data.m_hpNum.enabled = true;
                    // 总血量 / 血条格子数（真实）
                    long totalHp = m_ig.mMaxHp / m_bloodNum;

                    //当前血量 / 单个格子大小
                    //更新规则 当前血量 / 格子数  如果余数为0 该显示的血条显示为满血
                    long curHp = m_ig.mHp % totalHp == 0 ? totalHp : m_ig.mHp % totalHp;

                    //得到显示的当前血条索引
                    long curHpIndex = m_bloodNum - m_ig.mHp / totalHp;
                    // Worked example with max HP 4,000,000 and 5 bars, so 800,000 per bar. HP
                    // 2,500,000 leaves remainder 100,000, so the top bar is 0.125 full, the index
                    // is 5 - 3 = 2 and the label reads ×4. At HP 2,400,000 the remainder is 0, so
                    // the top bar is drawn full, the index becomes 2 + 1 = 3 and the label reads
                    // ×3. At full HP the index is 1 and the label reads ×5.
                    if (m_ig.mHp > 0 && m_ig.mHp % totalHp == 0)
                    {
                        curHpIndex++;
                    }

                    //更新显示的血量文字
                    m_data.m_hpNum.text = "×" + (m_bloodNum - curHpIndex + 1).ToString();

                    cur_nextBloodSpr.enabled = true;
                    cur_BloodSpr.fillAmount = (float)curHp / totalHp;
                    cur_BloodSpr.spriteName = GetBOSSHpSpriteName(curHpIndex);

                    // When the index reaches m_bloodNum the last bar is showing, so nothing is
                    // drawn behind it. Otherwise the sprite behind uses the next index, the colour
                    // the bar turns into once emptied.
                    if (m_bloodNum - curHpIndex < 1)
                    {
                        cur_nextBloodSpr.enabled = false;
                    }
                    else
                    {
                        cur_nextBloodSpr.enabled = true;
                        cur_nextBloodSpr.spriteName = GetBOSSHpSpriteName(curHpIndex + 1);
                    }


                }

                //开始更新血量
                updateBloodCor=Global.uiMsgReceive.StartCoroutine(m_data.UpdateBossBlood());

                //怪物头像
                if (DisplayMap.mTarget.AttackTarget.mObjectType != (int)emSCObjectType.emSCObjectTypePlayer)
                {
                    // Only non-player targets show a monster head; with no mondef entry the icon
                    // is enabled but its sprite is left unchanged.
                    m_data.m_bossHeadIcon.enabled = true;
                    if (mondef != null)
                    {
                        m_data.m_bossHeadIcon.spriteName = ModelManager.Instance.Get<NewBossViewData>().GetBossHeadIconSpriteName(mondef._head_icon, 0);
                        // MakePixelPerfect runs first so that LoadBossHeadTexture can copy the
                        // sprite's native size onto the texture fallback.
                        m_data.m_bossHeadIcon.MakePixelPerfect();
                        LoadBossHeadTexture(ModelManager.Instance.Get<NewBossViewData>().GetBossHeadIconSpriteName(mondef._head_icon, 0));
                    }
                        
                        
                }
                else
                {
                    m_data.m_bossHeadIcon.enabled = false;
                    GameObjectExpand.AFHide(m_data.m_bossHeadIconTex.gameObject);
                }

                //重置血条
                UISprite hpImg = cur_hpTF.GetComponent<UISprite>();
                // Places the trailing bar 0.001 below the real fill with no animation, so a fresh
                // target starts without a drain effect.
                hpImg.fillAmount = cur_hpTF.from = cur_hpTF.to = cur_BloodSpr.fillAmount - 0.001f;
                cur_hpTF.ResetToBeginning();
            }
            
        }

        /// <summary>
        /// Shows iconStr from the sprite atlas when the atlas contains it; otherwise it loads it as
        /// a texture file and hides the sprite, so only one of the two widgets ends up visible.
        /// </summary>
        private void LoadBossHeadTexture(string iconStr="")
        {           

            if(m_data.m_bossHeadIcon.atlas!=null&&m_data.m_bossHeadIcon.atlas.GetSprite(iconStr)!=null)
            {

                //图集更新
                m_data.m_bossHeadIcon.spriteName = iconStr;

                GameObjectExpand.AFShow(m_data.m_bossHeadIcon.gameObject);

               
                
                // When the view has a texture widget, it is hidden so it does not cover the atlas
                // sprite.
                if(m_data.m_bossHeadIconTex!=null)
                {
                    GameObjectExpand.AFHide(m_data.m_bossHeadIconTex.gameObject);
                    GameObjectExpand.AFShow(m_data.m_bossHeadIcon.gameObject);
                }
                
            }
            else //贴图更新
            {
                UITextureParam uITextureParam = new UITextureParam(m_data.m_bossHeadIconTex.gameObject);
                uITextureParam.texturePath = AssetsManager.data_GoodIconPath + iconStr;
                uITextureParam.texture = m_data.m_bossHeadIconTex;
                // The texture takes the sprite's current size, so the fallback icon covers the
                // same area.
                m_data.m_bossHeadIconTex.width = m_data.m_bossHeadIcon.width;
                m_data.m_bossHeadIconTex.height = m_data.m_bossHeadIcon.height;
                UITextureManager.Instance.LoadTexture(uITextureParam);

                GameObjectExpand.AFShow(m_data.m_bossHeadIconTex.gameObject);
                m_data.m_bossHeadIcon.spriteName = "";
                GameObjectExpand.AFHide(m_data.m_bossHeadIcon.gameObject);
            }
        }
        #endregion

        #region BossHeadControllerLogic_UpdataBossBlood 更新Boss血条
        /// <summary>
        /// Redraws the bars from the ghost cached by InitData, relying on the cur_* widgets and
        /// m_bloodNum set by that call.
        /// </summary>
        private void UpdataBossBlood(object param)
        {
            if (null == m_data)
            {
                return;
            }

            // With no attack target or no ghost, and below also with a dead ghost, the whole panel
            // hides instead of drawing.
            if (DisplayMap.mTarget == null || null == DisplayMap.mTarget.AttackTarget || m_ig == null)
            {
                GameObjectExpand.AFHide(m_data.gameObject);
                return;
            }

            if (m_ig.mHp <= 0)
            {
                GameObjectExpand.AFHide(m_data.gameObject);
                return;
            }

            // Rising HP marks a heal, which later skips both the drain animation and the head
            // shake.
            m_ifAddBlood = m_lastBossBlood < m_ig.mHp;

            //主角玩家血量
            if (DisplayMap.mTarget.AttackTarget.mObjectType == (int)emSCObjectType.emSCObjectTypePlayer || 1 == m_bloodNum)
            {
                // Same single-bar colour and percentage logic as InitData, recomputed on each
                // update.
                cur_BloodSpr.fillAmount = (float)m_ig.mHp / m_ig.mMaxHp;
                if (Global.mInterClient.mMainCharacter.mAttackMode != (int)AttackModeType.ATTACKTYPE_UNION && Global.mInterClient.mMainCharacter.mAttackMode != (int)AttackModeType.ATTACKTYPE_NOCROSS)  //跨服模式为联盟时或切磋时红血
                {
                    {
                        //是否同组，同军团
                        if (UtilGameHelper.IsSameCountryOrAllyCountry((DisplayMap.mTarget.AttackTarget as Player3D).mID.ToString()))
                        {
                            cur_BloodSpr.spriteName = GetBOSSHpSpriteName(1);
                        }
                        else
                        {
                            cur_BloodSpr.spriteName = GetBOSSHpSpriteName(-1);
                        }
                    }
                }
                else
                {
                    cur_BloodSpr.spriteName = GetBOSSHpSpriteName(-1);
                }


                m_data.playerBloodNum_lbl.text = StringHelper.BuildString(((float)m_ig.mHp / m_ig.mMaxHp * 100).ToString("f1"), "%");

                //是否播放血量显示变化的动画
                cur_nextBloodSpr.enabled = false;
            }
            else
            {
                #region Boss血量
                // 总血量 / 血条格子数（真实）
                long totalHp = m_ig.mMaxHp / m_bloodNum;

                //当前血量 / 单个格子大小
                //更新规则 当前血量 / 格子数  如果余数为0 该显示的血条显示为满血
                long curHp = m_ig.mHp % totalHp == 0 ? totalHp : m_ig.mHp % totalHp;

                //得到显示的当前血条索引
                long curHpIndex = m_bloodNum - m_ig.mHp / totalHp;
                // Same stacked-bar arithmetic as InitData: each bar holds max HP / m_bloodNum, and
                // an exact multiple of that size counts as a full bar one index further on.
                if (m_ig.mHp > 0 && m_ig.mHp % totalHp == 0)
                {
                    curHpIndex++;
                }

                cur_nextBloodSpr.enabled = true;
                cur_BloodSpr.fillAmount = (float)curHp / totalHp;

                if (curHpIndex % 5 == 0)
                {
                    cur_BloodSpr.spriteName = GetBOSSHpSpriteName(-1);
                }
                else
                {
                    cur_BloodSpr.spriteName = GetBOSSHpSpriteName(curHpIndex);
                }

                cur_BloodSpr.spriteName = GetBOSSHpSpriteName(curHpIndex);


                if (m_bloodNum - curHpIndex < 1)
                {
                    cur_nextBloodSpr.enabled = false;
                }
                else
                {
                    cur_nextBloodSpr.enabled = true;
                    cur_nextBloodSpr.spriteName = GetBOSSHpSpriteName(curHpIndex + 1);
                }
                //更新显示的血量文字
                m_data.m_hpNum.text = "×" + (m_bloodNum - curHpIndex + 1).ToString();

                #endregion

            }
            // Stored before the tween decision so the next call compares against this HP.
            m_lastBossBlood = m_ig.mHp;


            // 防止sliderx晃动
            if (Mathf.Abs(cur_hpTF.to - cur_BloodSpr.fillAmount) < 0.01f || m_ifAddBlood)
            {
                // A change of less than 0.01 fill, or any heal, snaps the trailing bar to 0.005
                // below the real bar and returns. Tiny or upward changes therefore neither animate
                // nor shake the head.
                UISprite hpImg = cur_hpTF.GetComponent<UISprite>();
                hpImg.fillAmount = cur_hpTF.from = cur_hpTF.to = cur_BloodSpr.fillAmount - 0.005f;
                cur_hpTF.ResetToBeginning();
                m_ifAddBlood = false;
                return;
            }

         
            // Starts the drain from wherever the tween currently is, so a new hit continues from
            // an unfinished one.
            cur_hpTF.from = cur_hpTF.value;
            cur_hpTF.to = cur_BloodSpr.fillAmount - 0.001f;
            // A start below the target means the fill jumped up because the top bar emptied and
            // the next bar appeared, so the drain restarts from full. For example, a bar at 0.05
            // hit down into the next bar at 0.90 tweens from 1 to 0.895.
            if (cur_hpTF.from< cur_hpTF.to)
            {
                cur_hpTF.from = 1;
                cur_hpTF.to = cur_BloodSpr.fillAmount - 0.005f;
            }
            
            cur_hpTF.ResetToBeginning();
            cur_hpTF.PlayForward();

            #region BOSS/PLAYER头顶血条扣血动画表现
            // mBossHead_IsDoingAnim keeps shakes from overlapping; it is set here and never
            // cleared in this class.
            if (!m_data.mBossHead_IsDoingAnim)
            {
                m_data.mBossHead_IsDoingAnim = true;
                // Moves the head along the five points of mBossHead_MovePath in 0.1 seconds,
                // ending back at (389, -178), then calls into the view through CallInitData.
                this.m_data.gameObject.transform.DOLocalPath(mBossHead_MovePath, 0.1f, PathType.Linear, PathMode.Full3D, 10)
                    .SetEase(Ease.Linear)
                    .OnComplete(CallInitData);
            }
            #endregion
        }



        private void CallInitData()
        {
            // Passes 1 to the view's own InitData once the shake has finished.
            m_data.InitData(1);
        }

        #endregion

        #region BossHeadControllerLogic_ShowPlayerMsg 显示玩家信息
        /// <summary>
        /// Opens the detail window only for a player target that has not been renamed.
        /// </summary>
        private void ShowPlayerMsg(object param)
        {
            if (null == m_data)
            {
                return;
            }
            if (null != DisplayMap.mTarget.AttackTarget && DisplayMap.mTarget.AttackTarget.mObjectType == (int)emSCObjectType.emSCObjectTypePlayer && m_ig != null)
            {
                Player3D player = (Player3D)DisplayMap.mLayerMid.find_object(m_ig.mID);
                if (null != player && !string.IsNullOrEmpty(player.SpecialName))  //如果更换名称
                {
                    return;
                }

                m_showPlayerMsg = true;
                RefreshFriend(null);
            }
        }

        #endregion

        #region BossHeadControllerLogic_RefreshFriend 查看玩家（同Boss）
        private void RefreshFriend(object param)
        {
            if (null == m_data)
            {
                return;
            }

            // Consumes the pending request only while the panel is active; otherwise the flag
            // stays set for a later call.
            if (!m_showPlayerMsg || !m_data.gameObject.activeSelf)
            {
                return;
            }

            m_showPlayerMsg = false;

            // Locks the friend table while scanning it and changing one of its entries.
            lock (Global.mInterClient.mMainCharacter.mFriends)
            {
                foreach (Dictionary<object, object> friend in Global.mInterClient.mMainCharacter.mFriends.Values)
                {
                    // The role ID is unboxed as Int64, so each friend entry must hold a boxed long
                    // under "ullRoleID".
                    if (m_ig.roleID == (Int64)friend["ullRoleID"])
                    {
                        // igId is added only for the window call and removed right after, while a
                        // countryId added here stays in the friend entry.
                        friend.Add("igId", m_ig.mID.ToString());
                        if (!friend.ContainsKey("countryId"))
                        {
                            friend.Add("countryId", m_ig.mNation);
                        }

                        UIMsgReceive.instance.ShowPlayerAttribute(friend, (int)UIWindowType.HotPoints, 60, true);
                        friend.Remove("igId");
                        return;
                    }
                }
            }

            // A player who is not a friend gets a new dictionary with the keys the window reads,
            // filled from the ghost; guildName and head_bg_id are added only when present.
            Dictionary<object, object> _friend = new Dictionary<object, object>();
            _friend.Add("job", m_ig.mGhostJob);
            _friend.Add("level", m_ig.mLevel);
            _friend.Add("name", m_ig.mName);
            _friend.Add("ullRoleID", m_ig.roleID);
            _friend.Add("title", 0);
            if (!string.IsNullOrEmpty(m_ig.mGuildName))
            {
                _friend.Add("guildName", m_ig.mGuildName);
            }
            _friend.Add("isNear", true);
            _friend.Add("gender", m_ig.mGhostGender);
            _friend.Add("head_icon", m_ig.GetAppearanceID((int)emEquipType.emEquipType_LingCha));
            if (m_ig.mPlayerSystem.ContainsKey((int)emPlayerSystemValue.PlayerSystemValue_Head_BagID))
            {
                _friend.Add("head_bg_id", m_ig.mPlayerSystem[(int)emPlayerSystemValue.PlayerSystemValue_Head_BagID]);
            }

            _friend.Add("igId", m_ig.mID.ToString());
            _friend.Add("countryId", m_ig.mNation);
            UIMsgReceive.instance.ShowPlayerAttribute(_friend, (int)UIWindowType.HotPoints, 60, true);
        }

        #endregion

        /// <summary>
        /// 动态属性改变
        /// </summary>
        /// <param name="param"></param>
        private void Process_S_C_DynamicOwnerInfoChange(object param)
        {
            if (m_data == null)
            {
                return;
            }

            // Any payload other than a string-keyed dictionary is ignored; the casts below require
            // every value except strOwnerName to be a boxed int.
            Dictionary<string, object> dic = param as Dictionary<string, object>;

            if (dic != null)
            {
                int srcID = (int)dic["nSrcID"];
                int changeType = (int)dic["nType"];
                string ownerName = dic["strOwnerName"].ToString();
                int isSpecialName = (int)dic["nOwnerGroupFlag"];


                if (m_ig != null)
                {
                    // Applies only when the displayed ghost is an NPC whose ID matches the
                    // message's source ID.
                    if (m_ig.mType == (int)emSCObjectType.emSCObjectTypeNpc)
                    {
                        if (srcID == m_ig.mID)
                        {
                            ownerName = StringHelper.GetShortName(ownerName);
                            if (isSpecialName == 1)
                            {
                                ownerName += Global.GetTip("B_H_C_L_10791");
                            }

                            // The label text changes for any change type, but only SET and UNSET
                            // change the tag's visibility; other types leave it as it was.
                            m_data.ownerName_lbl.text = ownerName;

                            switch (changeType)
                            {
                                case (int)DynamicType.SET:
                                    {
                                        GameObjectExpand.AFShow(m_data.ownerMsg_go);
                                    }
                                    break;
                                case (int)DynamicType.UNSET:
                                    {
                                        GameObjectExpand.AFHide(m_data.ownerMsg_go);
                                    }
                                    break;
                            }

                        }
                    }
                }

            }
        }


        //根据当前血量获得显示哪个BOSS血条spriteName
        //int型参数，若为-1说明需要用红色血条，始终显示满血条
        private string GetBOSSHpSpriteName(long curBloodNum = -1)
        {
            // -1 always gives the red full-bar sprite, whatever the HP.
            if (curBloodNum == -1)
            {
                return "img_zjm_xt4";
            }
            else
            {
                // Indices cycle through five sprites: 1 gives img_zjm_xt5, 2 gives img_zjm_xt3, 3
                // gives img_zjm_xt1, 4 gives img_zjm_xt2, and multiples of 5 give img_zjm_xt4. So
                // index 7 has remainder 2 and gives img_zjm_xt3, and index 0 gives img_zjm_xt4.
                long remainder = curBloodNum % 5 == 0 ? 5 : curBloodNum % 5;

                switch (remainder)
                {
                    case 1:
                        return "img_zjm_xt5";
                    case 2:
                        return "img_zjm_xt3";   
                    case 3:
                        return "img_zjm_xt1";
                    case 4:
                        return "img_zjm_xt2";
                    case 5:
                        return "img_zjm_xt4";
                    default:
                        return "img_zjm_xt4";
                }
            }
        }

        /// <summary>
        /// 更改boss或玩家名称和level位置
        /// </summary>
        private void ChangeBossNameLevelPos()
        {
            
        }
    }

    #endregion
}
