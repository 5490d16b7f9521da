using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using XLua;
using InterMsg;
using AllaNor;


/* 
 * 和服务器端的交互都封装在这个模块里
 * 对于一些类型转换，也在这个模块进行
 */

public partial class InterClient : MonoBehaviour
{
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_AddDepotSlot;
    private static XLua.__XLua_Gen_Delegate1158 __Hotfix0_Authenticate;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_C_S_GM_Chat;
    private static XLua.__XLua_Gen_Delegate73 __Hotfix0_CountryAllyChat;
    private static XLua.__XLua_Gen_Delegate73 __Hotfix0_CountryChat;
    private static XLua.__XLua_Gen_Delegate1160 __Hotfix0_CreateCharacter;
    private static XLua.__XLua_Gen_Delegate11 __Hotfix0_DelayToProcessDelayTimerSafe;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_DeleteCharacter;
    private static XLua.__XLua_Gen_Delegate494 __Hotfix0_EnterGame;
    private static XLua.__XLua_Gen_Delegate1162 __Hotfix0_Fly;
    private static XLua.__XLua_Gen_Delegate9 __Hotfix0_GetChartInfo;
    private static XLua.__XLua_Gen_Delegate73 __Hotfix0_GuildChat;
    private static XLua.__XLua_Gen_Delegate73 __Hotfix0_HornChat;
    private static XLua.__XLua_Gen_Delegate1159 __Hotfix0_InfoPlayer;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_ListCharacter;
    private static XLua.__XLua_Gen_Delegate73 __Hotfix0_MapChat;
    private static XLua.__XLua_Gen_Delegate73 __Hotfix0_NormalChat;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_OnConnectHandler;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDisable;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnEnable;
    private static XLua.__XLua_Gen_Delegate355 __Hotfix0_PlayerTalk;
    private static XLua.__XLua_Gen_Delegate615 __Hotfix0_PrivateChat;
    private static XLua.__XLua_Gen_Delegate9 __Hotfix0_ReqCrossPlay;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_SendHornChat;
    private static XLua.__XLua_Gen_Delegate25 __Hotfix0_SessionID;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_SetSocket;
    private static XLua.__XLua_Gen_Delegate1161 __Hotfix0_SlowWalk;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_TimerBegin;
    private static XLua.__XLua_Gen_Delegate1146 __Hotfix0_TryGetItemDesp;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_Turn;
    private static XLua.__XLua_Gen_Delegate135 __Hotfix0_UseLeap;
    private static XLua.__XLua_Gen_Delegate1163 __Hotfix0_UseSkill;
    private static XLua.__XLua_Gen_Delegate9 __Hotfix0_VcoinShopList;
    private static XLua.__XLua_Gen_Delegate73 __Hotfix0_WorldChat;
    private static XLua.__XLua_Gen_Delegate544 __Hotfix0_dispatchMsg;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_freshHPMP;
    private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_mBlackBoardMsg;
    private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_mBlackBoardTitle;
    private static XLua.__XLua_Gen_Delegate1145 __Hotfix0_get_mCharList;
    private static XLua.__XLua_Gen_Delegate1155 __Hotfix0_get_mChartData;
    private static XLua.__XLua_Gen_Delegate1151 __Hotfix0_get_mChatHistroy;
    private static XLua.__XLua_Gen_Delegate1151 __Hotfix0_get_mConsignBuyData;
    private static XLua.__XLua_Gen_Delegate1148 __Hotfix0_get_mCountDownTime;
    private static XLua.__XLua_Gen_Delegate1147 __Hotfix0_get_mEnable_Window;
    private static XLua.__XLua_Gen_Delegate1148 __Hotfix0_get_mEquipWindow;
    private static XLua.__XLua_Gen_Delegate1148 __Hotfix0_get_mGemList;
    private static XLua.__XLua_Gen_Delegate1156 __Hotfix0_get_mGroupMemberList;
    private static XLua.__XLua_Gen_Delegate1152 __Hotfix0_get_mGuildList;
    private static XLua.__XLua_Gen_Delegate1151 __Hotfix0_get_mHuntData;
    private static XLua.__XLua_Gen_Delegate1148 __Hotfix0_get_mHuntLifeDesp;
    private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_mInfoItemExchangeMsg;
    private static XLua.__XLua_Gen_Delegate1144 __Hotfix0_get_mMainCharacter;
    private static XLua.__XLua_Gen_Delegate1154 __Hotfix0_get_mMiniMapConn;
    private static XLua.__XLua_Gen_Delegate1157 __Hotfix0_get_mRedPointDic;
    private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_mResPath;
    private static XLua.__XLua_Gen_Delegate1148 __Hotfix0_get_mSkillDesp;
    private static XLua.__XLua_Gen_Delegate452 __Hotfix0_get_mStrongData;
    private static XLua.__XLua_Gen_Delegate1150 __Hotfix0_get_mSuitSetDesp;
    private static XLua.__XLua_Gen_Delegate1149 __Hotfix0_get_mTargetEquipWindow;
    private static XLua.__XLua_Gen_Delegate1151 __Hotfix0_get_mTreasureFindNews;
    private static XLua.__XLua_Gen_Delegate1151 __Hotfix0_get_mTreasureFindResult;
    private static XLua.__XLua_Gen_Delegate1151 __Hotfix0_get_mTreasureList;
    private static XLua.__XLua_Gen_Delegate1151 __Hotfix0_get_mTreasureRecentList;
    private static XLua.__XLua_Gen_Delegate1148 __Hotfix0_get_mVcoinShopItemList;
    private static XLua.__XLua_Gen_Delegate1153 __Hotfix0_get_mVcoinShopNpc;
    private static XLua.__XLua_Gen_Delegate349 __Hotfix0_getcurtime;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mBlackBoardMsg;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mBlackBoardTitle;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mCharList;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mChartData;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mChatHistroy;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mConsignBuyData;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mCountDownTime;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mEnable_Window;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mEquipWindow;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mGemList;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mGroupMemberList;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mGuildList;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mHuntData;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mHuntLifeDesp;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mInfoItemExchangeMsg;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mMainCharacter;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mMiniMapConn;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mRedPointDic;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mResPath;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mSkillDesp;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mStrongData;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mSuitSetDesp;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mTargetEquipWindow;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mTreasureFindNews;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mTreasureFindResult;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mTreasureList;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mTreasureRecentList;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mVcoinShopItemList;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mVcoinShopNpc;

    public string SessionID()
    {
        XLua.__XLua_Gen_Delegate25 gen_to_be_invoked = __Hotfix0_SessionID;
        if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
        return mSessionID;
    }
    
    
    public InterMsg.InterCharacter mMainCharacter
    {
        get
        {
            XLua.__XLua_Gen_Delegate1144 gen_to_be_invoked = __Hotfix0_get_mMainCharacter;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mMainCharacter;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mMainCharacter;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mMainCharacter = value;
            }
        }
    }
    
    public string mInfoItemExchangeMsg
    {
        get
        {
            XLua.__XLua_Gen_Delegate25 gen_to_be_invoked = __Hotfix0_get_mInfoItemExchangeMsg;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mInfoItemExchangeMsg;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mInfoItemExchangeMsg;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mInfoItemExchangeMsg = value;
            }
        }
    }
    
    public string mBlackBoardTitle
    {
        get
        {
            XLua.__XLua_Gen_Delegate25 gen_to_be_invoked = __Hotfix0_get_mBlackBoardTitle;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mBlackBoardTitle;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mBlackBoardTitle;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mBlackBoardTitle = value;
            }
        }
    }
    
    public string mBlackBoardMsg
    {
        get
        {
            XLua.__XLua_Gen_Delegate25 gen_to_be_invoked = __Hotfix0_get_mBlackBoardMsg;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mBlackBoardMsg;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mBlackBoardMsg;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mBlackBoardMsg = value;
            }
        }
    }
    
    public string mResPath
    {
        get
        {
            XLua.__XLua_Gen_Delegate25 gen_to_be_invoked = __Hotfix0_get_mResPath;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mResPath;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mResPath;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mResPath = value;
            }
        }
    }
    
    public List<InterMsg.InterChar> mCharList
    {
        get
        {
            XLua.__XLua_Gen_Delegate1145 gen_to_be_invoked = __Hotfix0_get_mCharList;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mCharList;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mCharList;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mCharList = value;
            }
        }
    }
    
    public List<int> mStrongData
    {
        get
        {
            XLua.__XLua_Gen_Delegate452 gen_to_be_invoked = __Hotfix0_get_mStrongData;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mStrongData;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mStrongData;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mStrongData = value;
            }
        }
    }
    
    public InterMsg.InterItemDef TryGetItemDesp(int typeID)
    {
        XLua.__XLua_Gen_Delegate1146 gen_to_be_invoked = __Hotfix0_TryGetItemDesp;
        if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this, typeID);
                                            }
        if (mItemDesp2.ContainsKey(typeID))
			return mItemDesp2[typeID];
        return null;
    }
    
    public Dictionary<string, object> mEnable_Window
    {
        get
        {
            XLua.__XLua_Gen_Delegate1147 gen_to_be_invoked = __Hotfix0_get_mEnable_Window;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mEnable_Window;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mEnable_Window;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mEnable_Window = value;
            }
        }
    }
    
    public Dictionary<object, object> mCountDownTime
    {
        get
        {
            XLua.__XLua_Gen_Delegate1148 gen_to_be_invoked = __Hotfix0_get_mCountDownTime;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mCountDownTime;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mCountDownTime;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mCountDownTime = value;
            }
        }
    }
    
    public Dictionary<object, object> mGemList
    {
        get
        {
            XLua.__XLua_Gen_Delegate1148 gen_to_be_invoked = __Hotfix0_get_mGemList;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mGemList;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mGemList;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mGemList = value;
            }
        }
    }
    
    public Dictionary<object, object> mEquipWindow
    {
        get
        {
            XLua.__XLua_Gen_Delegate1148 gen_to_be_invoked = __Hotfix0_get_mEquipWindow;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mEquipWindow;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mEquipWindow;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mEquipWindow = value;
            }
        }
    }
    
    public Dictionary<int, Dictionary<int, InterMsg.InterEquipWindow>> mTargetEquipWindow
    {
        get
        {
            XLua.__XLua_Gen_Delegate1149 gen_to_be_invoked = __Hotfix0_get_mTargetEquipWindow;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mTargetEquipWindow;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mTargetEquipWindow;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mTargetEquipWindow = value;
            }
        }
    }
    
    public Dictionary<object, object> mSkillDesp
    {
        get
        {
            XLua.__XLua_Gen_Delegate1148 gen_to_be_invoked = __Hotfix0_get_mSkillDesp;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mSkillDesp;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mSkillDesp;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mSkillDesp = value;
            }
        }
    }
    
    public Dictionary<int, object> mSuitSetDesp
    {
        get
        {
            XLua.__XLua_Gen_Delegate1150 gen_to_be_invoked = __Hotfix0_get_mSuitSetDesp;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mSuitSetDesp;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mSuitSetDesp;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mSuitSetDesp = value;
            }
        }
    }
    
    public Dictionary<object, object> mVcoinShopItemList
    {
        get
        {
            XLua.__XLua_Gen_Delegate1148 gen_to_be_invoked = __Hotfix0_get_mVcoinShopItemList;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mVcoinShopItemList;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mVcoinShopItemList;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mVcoinShopItemList = value;
            }
        }
    }
    
    public List<object> mTreasureList
    {
        get
        {
            XLua.__XLua_Gen_Delegate1151 gen_to_be_invoked = __Hotfix0_get_mTreasureList;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mTreasureList;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mTreasureList;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mTreasureList = value;
            }
        }
    }
    
    public List<object> mTreasureRecentList
    {
        get
        {
            XLua.__XLua_Gen_Delegate1151 gen_to_be_invoked = __Hotfix0_get_mTreasureRecentList;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mTreasureRecentList;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mTreasureRecentList;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mTreasureRecentList = value;
            }
        }
    }
    
    public List<object> mTreasureFindResult
    {
        get
        {
            XLua.__XLua_Gen_Delegate1151 gen_to_be_invoked = __Hotfix0_get_mTreasureFindResult;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mTreasureFindResult;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mTreasureFindResult;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mTreasureFindResult = value;
            }
        }
    }
    
    public List<object> mTreasureFindNews
    {
        get
        {
            XLua.__XLua_Gen_Delegate1151 gen_to_be_invoked = __Hotfix0_get_mTreasureFindNews;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mTreasureFindNews;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mTreasureFindNews;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mTreasureFindNews = value;
            }
        }
    }
    
    public Dictionary<string, InterMsg.InterGuild> mGuildList
    {
        get
        {
            XLua.__XLua_Gen_Delegate1152 gen_to_be_invoked = __Hotfix0_get_mGuildList;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mGuildList;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mGuildList;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mGuildList = value;
            }
        }
    }
    
    public InterMsg.InterGhost mVcoinShopNpc
    {
        get
        {
            XLua.__XLua_Gen_Delegate1153 gen_to_be_invoked = __Hotfix0_get_mVcoinShopNpc;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mVcoinShopNpc;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mVcoinShopNpc;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mVcoinShopNpc = value;
            }
        }
    }
    
    public Dictionary<string, List<string>> mMiniMapConn
    {
        get
        {
            XLua.__XLua_Gen_Delegate1154 gen_to_be_invoked = __Hotfix0_get_mMiniMapConn;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mMiniMapConn;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mMiniMapConn;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mMiniMapConn = value;
            }
        }
    }
    
    public List<object> mChatHistroy
    {
        get
        {
            XLua.__XLua_Gen_Delegate1151 gen_to_be_invoked = __Hotfix0_get_mChatHistroy;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mChatHistroy;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mChatHistroy;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mChatHistroy = value;
            }
        }
    }
    
    public List<Dictionary<object, object>> mChartData
    {
        get
        {
            XLua.__XLua_Gen_Delegate1155 gen_to_be_invoked = __Hotfix0_get_mChartData;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mChartData;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mChartData;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mChartData = value;
            }
        }
    }
    
    public List<object> mConsignBuyData
    {
        get
        {
            XLua.__XLua_Gen_Delegate1151 gen_to_be_invoked = __Hotfix0_get_mConsignBuyData;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mConsignBuyData;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mConsignBuyData;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mConsignBuyData = value;
            }
        }
    }
    
    public Dictionary<object, object> mHuntLifeDesp
    {
        get
        {
            XLua.__XLua_Gen_Delegate1148 gen_to_be_invoked = __Hotfix0_get_mHuntLifeDesp;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mHuntLifeDesp;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mHuntLifeDesp;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mHuntLifeDesp = value;
            }
        }
    }
    
    public List<object> mHuntData
    {
        get
        {
            XLua.__XLua_Gen_Delegate1151 gen_to_be_invoked = __Hotfix0_get_mHuntData;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mHuntData;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mHuntData;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mHuntData = value;
            }
        }
    }
    
    public List<InterMsg.InterGroupMember> mGroupMemberList
    {
        get
        {
            XLua.__XLua_Gen_Delegate1156 gen_to_be_invoked = __Hotfix0_get_mGroupMemberList;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._GroupMemberList;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mGroupMemberList;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._GroupMemberList = value;
            }
        }
    }
    
    public Dictionary<int, int> mRedPointDic
    {
        get
        {
            XLua.__XLua_Gen_Delegate1157 gen_to_be_invoked = __Hotfix0_get_mRedPointDic;
            if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
            return this._mRedPointDic;
        }
        set
        {
            XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_mRedPointDic;
            if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, value);
                                            } else {
                this._mRedPointDic = value;
            }
        }
    }
    
    private void Awake()
    {
        XLua.__XLua_Gen_Delegate0 gen_to_be_invoked = __Hotfix0_Awake;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this);
                                            }
    }
    
    private void OnEnable()
    {
        XLua.__XLua_Gen_Delegate0 gen_to_be_invoked = __Hotfix0_OnEnable;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this);
                                            } else {
            //监听客户端Connect 消息
            MsgDispatch.AddListener(en_Msg_ID.eMsgOperate_OnConnect, OnConnectHandler);
        }
    }
    
    private void OnDisable()
    {
        XLua.__XLua_Gen_Delegate0 gen_to_be_invoked = __Hotfix0_OnDisable;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this);
                                            } else {
            MsgDispatch.RemoveListener(en_Msg_ID.eMsgOperate_OnConnect, OnConnectHandler);
        }
    }
    
    public void SetSocket(AFSocket socket)
    {
        XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_SetSocket;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, socket);
                                            } else {
            this.socket = socket;
        }
    }
    
    void OnConnectHandler(object obj)
    {
        XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_OnConnectHandler;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, obj);
                                            } else {
            TimerBegin();
        }
    }
    
    public void TimerBegin()
    {
        XLua.__XLua_Gen_Delegate0 gen_to_be_invoked = __Hotfix0_TimerBegin;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this);
                                            } else {
            StartCoroutine(DelayToProcessDelayTimerSafe());
        }
    }
    
    private IEnumerator DelayToProcessDelayTimerSafe()
    {
        XLua.__XLua_Gen_Delegate11 gen_to_be_invoked = __Hotfix0_DelayToProcessDelayTimerSafe;
        if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
        return ProcessDelayTimerSteps();
    }

    private IEnumerator ProcessDelayTimerSteps()
    {
        while (true)
        {
            Instance = this;
            //先执行socket的receive的.
            YouyiLuaFunc.GetInstance().ProcessReceive();
            yield return null;
            //然后执行socket的receive的逻辑，最后是主lua逻辑。
            YouyiLuaFunc.GetInstance().ProcessLogicTimer();
            yield return null;
            //在执行just define的逻辑
            try
            {
                InterMsgHandler.GetInstance().processMyMsgDefinedJustForJustDefine();
                InterMsgHandler.GetInstance().checkShowWorldChatRecommendMsgTimer();
#if !UNITY_STANDALONE_WIN && !UNITY_EDITOR
                __CrashSightOfJust8d8();
#endif
            }
            catch (Exception e)
            {
                JustTestOutputLog("SelfDefQueueLogic error",e.ToString());
            }//the end of try...catch
            yield return null;
            //处理本地定时器
            YouyiLuaFunc.GetInstance().ProcessLocalTimer();
            yield return null;
            //活动倒计时
            YouyiLuaFunc.GetInstance().ActivityCountDown();
            yield return null;
            //逻辑性timer
			YouyiLuaFunc.GetInstance()._ProcessLogicTimer();
            yield return null;
        }
    }

    private uint getcurtime()
    {
        XLua.__XLua_Gen_Delegate349 gen_to_be_invoked = __Hotfix0_getcurtime;
        if (null != gen_to_be_invoked) {
                                                return gen_to_be_invoked( this);
                                            }
        DateTime now = DateTime.Now;
        TimeSpan tspan = now.ToLocalTime() - startdt; //启动时间

        return (uint)tspan.TotalMilliseconds;
    }

    public void dispatchMsg(int msgid, object param = null, bool executeRightNow = false)
    {
        XLua.__XLua_Gen_Delegate544 gen_to_be_invoked = __Hotfix0_dispatchMsg;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, msgid, param, executeRightNow);
                                            } else {
		        if(fdispatchmsg!=null)
			        fdispatchmsg(msgid,param,executeRightNow);
        }
    }

    //客户端->服务端 认证消息
    public void Authenticate(int authType, string session_id, string uid, int authTime, string plat_id)
    {
        XLua.__XLua_Gen_Delegate1158 gen_to_be_invoked = __Hotfix0_Authenticate;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, authType, session_id, uid, authTime, plat_id);
                                            } else {
            mSessionID = session_id;
            ByteArray baMsg = new ByteArray();
            baMsg.writeShort(InterProtocol.cReqAuthenticate);
            baMsg.writeInt(authType);
            writeString(baMsg, mSessionID);
            writeString(baMsg, uid);
            baMsg.writeInt(authTime);
            writeString(baMsg, plat_id);
            SendMsg(baMsg);
        }
    }

    public void InfoPlayer(long roleid, string player_name)
    {
        XLua.__XLua_Gen_Delegate1159 gen_to_be_invoked = __Hotfix0_InfoPlayer;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, roleid, player_name);
                                            } else {
        if (mTargetEquipWindow.ContainsKey(0))
        {
            mTargetEquipWindow[0].Clear();
        }
        foreach (object go_key in mMap.mMiniGhosts.Keys)
        {
            InterMsg.InterGhost go = mMap.mMiniGhosts[go_key];
            if (go.roleID == roleid || (uint)go_key == 0)
            {
                go.mInfoItems.Clear();
            }
        }
        ByteArray baMsg = BuildBA(InterProtocol.cReqInfoPlayer);
        baMsg.writeInt64(roleid);
        writeString(baMsg, player_name);
            
        SendMsg(baMsg);
        }
    }
    
    //客户端->服务端 请求连接服务器角色选择界面
    public void EnterGame(string character_name, Int64 charcter_uid)
    {
        XLua.__XLua_Gen_Delegate494 gen_to_be_invoked = __Hotfix0_EnterGame;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, character_name, charcter_uid);
                                            } else {
        string pfdevice = GameSdkManager._instance.GetChannel();
        ByteArray baMsg = BuildBA(InterProtocol.cReqEnterGame);
        baMsg.writeInt64(charcter_uid);
        writeString(baMsg, character_name);
        writeString(baMsg, pfdevice);
        writeString(baMsg, SystemInfo.deviceUniqueIdentifier);
        SendMsg(baMsg);
        }
    }

    //玩家发泡泡
    public void PlayerTalk(int seed, string msg)
    {
        XLua.__XLua_Gen_Delegate355 gen_to_be_invoked = __Hotfix0_PlayerTalk;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, seed, msg);
                                            } else {
        ByteArray baMsg = BuildBA (InterProtocol.cReqPlayerTalk);
        baMsg.writeInt(seed);
        writeString(baMsg, msg);
        SendMsg(baMsg);
        }
    }

    public void ListCharacter(int areaid)
    {
        XLua.__XLua_Gen_Delegate4 gen_to_be_invoked = __Hotfix0_ListCharacter;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, areaid);
                                            } else {
        ByteArray baMsg = BuildBA(InterProtocol.cReqListCharacter);
        baMsg.writeInt(areaid);
        SendMsg(baMsg);
        }
    }

    //客户端->服务端 角色创建
    public void CreateCharacter(string chrname, int job, int gender, int areaid, string youke, int country)
    {
        XLua.__XLua_Gen_Delegate1160 gen_to_be_invoked = __Hotfix0_CreateCharacter;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, chrname, job, gender, areaid, youke, country);
                                            } else {
        string pfdevice = GameSdkManager._instance.GetChannel();

        ByteArray baMsg = BuildBA(innerMsgBase + en_Request_Type.eReqCreateChar);
        writeString(baMsg, chrname);
        baMsg.writeInt(job);
        baMsg.writeInt(gender);
        baMsg.writeInt(country);
        baMsg.writeInt(areaid);
        writeString(baMsg, pfdevice);
        writeString(baMsg, SystemInfo.deviceUniqueIdentifier);
        SendMsg(baMsg);
        }
    }

    //客户端->服务端 角色删除
    public void DeleteCharacter(string chrname)
    {
        XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_DeleteCharacter;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, chrname);
                                            } else {
        ByteArray baMsg = BuildBA(innerMsgBase + en_Request_Type.eReqDeleteChar);
        writeString(baMsg, chrname);
        SendMsg(baMsg);
        }
    }

    //客户端->服务端 聊天频道
    public void NormalChat(string msg, int pos = Int32.MaxValue)
    {
        XLua.__XLua_Gen_Delegate73 gen_to_be_invoked = __Hotfix0_NormalChat;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, msg, pos);
                                            } else {
        ByteArray baMsg = BuildBA(innerMsgBase + en_Map_Request_Type.eChatRequest);

        if (msg.Length > chatMaxLength)
        {
            msg = msg.Substring(0, chatMaxLength);
        }
        writeString(baMsg, msg);
        baMsg.writeInt(pos);
        SendMsg(baMsg);
        }
    }

    //客户端->服务端 地图聊天频道
    public void MapChat(string msg, int pos)
    {
        XLua.__XLua_Gen_Delegate73 gen_to_be_invoked = __Hotfix0_MapChat;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, msg, pos);
                                            } else {
        ByteArray baMsg = new ByteArray(msg.Length + 10);
        baMsg.writeShort(innerMsgBase + (ushort)en_Map_Request_Type.eMapChatRequest);
        if (msg.Length > chatMaxLength)
        {
            msg = msg.Substring(0, chatMaxLength);
        }

        writeString(baMsg, msg);
        baMsg.writeInt(pos);
        SendMsg(baMsg);
        }
    }

    //客户端->服务端 聊天频道
    public void PrivateChat(Int64 roleid, string msg, int pos = Int32.MaxValue)
    {
        XLua.__XLua_Gen_Delegate615 gen_to_be_invoked = __Hotfix0_PrivateChat;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, roleid, msg, pos);
                                            } else {
        ByteArray baMsg = BuildBA(innerMsgBase + en_Map_Request_Type.ePrivateChatRequest);
        baMsg.writeInt64(roleid);

        if (msg.Length > chatMaxLength)
        {
            msg = msg.Substring(0, chatMaxLength);
        }
        writeString(baMsg, msg);
        baMsg.writeInt(pos);
        SendMsg(baMsg);
        }
    }

    public void C_S_GM_Chat(string msg)
    { 
        XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_C_S_GM_Chat;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, msg);
                                            } else {
        ByteArray baMsg = BuildBA(innerMsgBase + en_Map_Request_Type.eGMChatRequest);
        writeString(baMsg, msg);
        SendMsg(baMsg);
        }
    }

    //客户端->服务端 世界聊天频道
    public void WorldChat(string msg, int pos = Int32.MaxValue)
    {
        XLua.__XLua_Gen_Delegate73 gen_to_be_invoked = __Hotfix0_WorldChat;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, msg, pos);
                                            } else {
        ByteArray baMsg = BuildBA(innerMsgBase + en_Map_Request_Type.eWorldChatRequest);

        if (msg.Length > chatMaxLength)
        {
            msg = msg.Substring(0, chatMaxLength);
        }
        writeString(baMsg, msg);
        baMsg.writeInt(pos);
        SendMsg(baMsg);
        }
    }

    //客户端->服务端 国家聊天
    public void CountryChat(string msg, int pos = Int32.MaxValue)
    {
        XLua.__XLua_Gen_Delegate73 gen_to_be_invoked = __Hotfix0_CountryChat;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, msg, pos);
                                            } else {
        ByteArray baMsg = BuildBA(innerMsgBase + en_Map_Request_Type.eCountryChatRequest);

        if (msg.Length > chatMaxLength)
        {
            msg = msg.Substring(0, chatMaxLength);
        }
        writeString(baMsg, msg);
        baMsg.writeInt(pos);
        SendMsg(baMsg);
        }
    }

    //客户端->服务端 国家联盟聊天
    public void CountryAllyChat(string msg, int pos = Int32.MaxValue)
    {
        XLua.__XLua_Gen_Delegate73 gen_to_be_invoked = __Hotfix0_CountryAllyChat;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, msg, pos);
                                            } else {
        ByteArray baMsg = BuildBA(innerMsgBase + en_Map_Request_Type.eCountryAllyChatRequest);

        if (msg.Length > chatMaxLength)
        {
            msg = msg.Substring(0, chatMaxLength);
        }
        writeString(baMsg, msg);
        baMsg.writeInt(pos);
        SendMsg(baMsg);
        }
    }

    //客户端->服务端 喇叭聊天频道
    public void HornChat(string msg, int pos)
    {
        XLua.__XLua_Gen_Delegate73 gen_to_be_invoked = __Hotfix0_HornChat;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, msg, pos);
                                            } else {
        ByteArray baMsg = BuildBA(innerMsgBase + en_Map_Request_Type.eHornChatRequest);

        if (msg.Length > 256)
        {
            msg = msg.Substring(0, 256);
        }
        writeString(baMsg, msg);
        baMsg.writeInt(pos);
        SendMsg(baMsg);
        }
    }

    public void VcoinShopList(int shop_id, int flags)
    {
        XLua.__XLua_Gen_Delegate9 gen_to_be_invoked = __Hotfix0_VcoinShopList;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, shop_id, flags);
                                            } else {
            
        }
    }

    //公会聊天
    public void GuildChat(string msg, int pos = Int32.MaxValue)
    {
        XLua.__XLua_Gen_Delegate73 gen_to_be_invoked = __Hotfix0_GuildChat;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, msg, pos);
                                            } else {
        ByteArray baMsg = BuildBA(innerMsgBase + en_Map_Request_Type.eGuildChatRequest);

        if (msg.Length > chatMaxLength)
        {
            msg = msg.Substring(0, chatMaxLength);
        }
        writeString(baMsg, msg);
        baMsg.writeInt(pos);
        SendMsg(baMsg);
        }
    }

    public void GetChartInfo(int chart_type,int page)
    {
        XLua.__XLua_Gen_Delegate9 gen_to_be_invoked = __Hotfix0_GetChartInfo;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, chart_type, page);
                                            } else {
        ByteArray baMsg = BuildBA(innerMsgBase + (int)en_Con_Request_Type.eReqChartInfo);

        baMsg.writeInt(chart_type);
        baMsg.writeInt(page);

        SendMsg(baMsg);
        }
    }

    public void AddDepotSlot(int num)
    {
        XLua.__XLua_Gen_Delegate4 gen_to_be_invoked = __Hotfix0_AddDepotSlot;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, num);
                                            } else {
        ByteArray baMsg = BuildBA(innerMsgBase + (int)en_Con_Request_Type.eReqAddDepotSlot);

        baMsg.writeInt(num);

        SendMsg(baMsg);
        }
    }

    public void SendHornChat(string msg)
    {
        XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_SendHornChat;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, msg);
                                            } else {
        ByteArray baMsg = BuildBA(innerMsgBase + en_Map_Request_Type.eHornChatRequest);
        writeString(baMsg, msg);
        baMsg.writeInt(Int32.MaxValue);
        SendMsg(baMsg);
        }
    }

    public void ReqCrossPlay(int iMasterServerID, int iToServerID)
    {
        XLua.__XLua_Gen_Delegate9 gen_to_be_invoked = __Hotfix0_ReqCrossPlay;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, iMasterServerID, iToServerID);
                                            } else {
        ByteArray baMsg = BuildBA(innerMsgBase + en_Con_Request_Type.eReqCrossPlay);
        baMsg.writeInt(iMasterServerID);
        baMsg.writeInt(iToServerID);
        SendMsg(baMsg);
        }
    }

    public void Turn(int dir)
    {
        XLua.__XLua_Gen_Delegate4 gen_to_be_invoked = __Hotfix0_Turn;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, dir);
                                            } else {
        ByteArray baMsg = BuildBA(innerMsgBase + en_Map_Request_Type.eTurnRequest);
        baMsg.writeInt(dir);
        SendMsg(baMsg);
        }
    }

    public void freshHPMP()
    {
        XLua.__XLua_Gen_Delegate0 gen_to_be_invoked = __Hotfix0_freshHPMP;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this);
                                            } else {
        ByteArray baMsg = BuildBA(innerMsgBase + en_Map_Request_Type.eHpomRequest);
        SendMsg(baMsg);
        }
    }

    public void SlowWalk(int dir, float newx, float newy)
    {
        XLua.__XLua_Gen_Delegate1161 gen_to_be_invoked = __Hotfix0_SlowWalk;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, dir, newx, newy);
                                            } else {
        mMoveStep++;
        mRunTag = mMoveStep;

        //走路
        ByteArray baMsg = new ByteArray(en_MapMsgBufferLenth);

        baMsg.writeShort(InterProtocol.cReqSlowWalk); //0x65 //走路
        baMsg.writeFloat(newy);
        baMsg.writeFloat(newx);
        baMsg.writeUnsignedInt(getcurtime());
        baMsg.writeInt(dir);
        baMsg.writeInt(mMoveStep);
        SendMsg(baMsg);
        }
    }

    public void Fly(string maptag, float newx, float newy, int level = 1, string npcname = "", int type = 0)
    {
        XLua.__XLua_Gen_Delegate1162 gen_to_be_invoked = __Hotfix0_Fly;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, maptag, newx, newy, level, npcname, type);
                                            } else {
        LoggerHelper.Debug("测试idFly----------------->>" + "maptag:" + maptag + " npcname:" + npcname + " type:" + type);
        ByteArray baMsg = BuildBA(innerMsgBase + en_Map_Request_Type.eFlyRequest);
        writeString(baMsg, maptag);
        baMsg.writeFloat(newx);
        baMsg.writeFloat(newy);
        baMsg.writeInt(level);
        writeString(baMsg, npcname);
        baMsg.writeInt(type);
        SendMsg(baMsg);
        }
    }

    public void UseSkill(int skill_type, float paramX, float paramY, uint paramID, float iChangePosX, float iChangePosY, int iAngle = 0)
    {
        XLua.__XLua_Gen_Delegate1163 gen_to_be_invoked = __Hotfix0_UseSkill;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, skill_type, paramX, paramY, paramID, iChangePosX, iChangePosY, iAngle);
                                            } else {
        iAngle *= 1000;
        if (skill_type == 0)
        {
            skill_type = 100;
        }
        if (mSkillTimeRecord.ContainsKey(skill_type))
        {
            if (getcurtime() - mSkillTimeRecord[skill_type] < 500)
            {
                return;
            }
        }
        mSkillTimeRecord[skill_type] = getcurtime();
        
        mSkillSendTag++;
        ByteArray baMsg = BuildBA(innerMsgBase + en_Map_Request_Type.eSkillRequest);
        baMsg.writeInt(skill_type);
        baMsg.writeInt(iAngle);
        baMsg.writeFloat(paramX);
        baMsg.writeFloat(paramY);
        baMsg.writeUnsignedInt(paramID);
        baMsg.writeFloat(iChangePosX);
        baMsg.writeFloat(iChangePosY);
        baMsg.writeInt(mSkillSendTag);
        baMsg.writeUnsignedInt(getcurtime());
        baMsg.writeFloat(DisplayMap.mTarget.GetTransformX());
        baMsg.writeFloat(DisplayMap.mTarget.GetTransformZ());
        SendMsg(baMsg);
        }
    }

    public void UseLeap(float startX, float startY, float endX, float endY, int type, int continueTime)
    {
        XLua.__XLua_Gen_Delegate135 gen_to_be_invoked = __Hotfix0_UseLeap;
        if (null != gen_to_be_invoked) {
                                                gen_to_be_invoked( this, startX, startY, endX, endY, type, continueTime);
                                            } else {
        ByteArray baMsg = BuildBA(innerMsgBase + en_Map_Request_Type.eLeapRequest);

        baMsg.writeFloat(startX);
        baMsg.writeFloat(startY);
        baMsg.writeFloat(endX);
        baMsg.writeFloat(endY);
        baMsg.writeInt(type);
        baMsg.writeInt(continueTime);

        SendMsg(baMsg);
        }
    }
}
