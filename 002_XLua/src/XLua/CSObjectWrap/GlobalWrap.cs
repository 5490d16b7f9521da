/*
 * Exposes the static side of Global to Lua scripts through xLua: the register method finds the
 * translator tied to one Lua state and sets up an empty instance side. It then fills Global's
 * class table with one Lua-callable handler per static method, plus read and write handlers for
 * static fields or properties. Every registration goes through Utils calls that work on tables
 * left on the Lua stack, so the Begin, Register and End calls must run in the order written.
 * Nothing is cached between calls; each Lua state that needs Global runs this registration once
 * against its own stack.
 */
using System;
using System.Reflection.Emit;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public partial class GlobalWrap 
    {
        /// <summary>
        /// Takes a raw pointer to a Lua state and returns nothing. All results are side effects on
        /// that state: tables for Global are built on its stack and then bound to the type. Each
        /// handler named below is a static member of GlobalWrap whose delegate is stored into one
        /// of those tables, so this method only wires names to handlers and calls none of them.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            // The translator is looked up per Lua state, because each state keeps its own mapping
            // between C# objects and Lua values. The translator found here is passed to the object
            // and class registration steps and to RegisterObject further down, so they all work
            // with the same state.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The Type object is the key that both the object-side and class-side registration use
			// to attach their tables. Using typeof instead of a runtime lookup ties this wrapper
			// to exactly one compile-time type.
			System.Type type = typeof(Global);
			// Opens the instance-side metatable with zero metamethods, zero instance methods, zero
			// getters and zero setters, and a type id of -1. The zeros mean no instance members of
			// Global are exposed to Lua through this wrapper. A Global object reaching Lua would
			// carry this metatable but offer no methods or fields from it.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			// Closes the instance side begun just above. All the callbacks are null, so no custom
			// indexer, no custom new-indexer and no base-type fallback is installed. The Begin and
			// End pair must stay together, because End expects the stack layout that Begin
			// created.
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // Opens the class-side tables and passes __CreateInstance as the constructor callback
		    // xLua uses when a script calls the class table to make an instance. The three numbers
		    // are the sizes used to preallocate the class table, the getter table and the setter
		    // table. Lua tables grow past their preallocated size, so these numbers don't limit
		    // how many entries can be added. Traced against the calls below: 191 RegisterFunc
		    // calls plus 1 RegisterObject put 192 entries into the class table (hint 193), 64
		    // calls go to the getter table (hint 64), and 63 go to the setter table (hint 63).
		    Utils.BeginClassRegister(type, L, __CreateInstance, 193, 64, 63);
			// CLS_IDX points at the class table that BeginClassRegister left on the stack, so this
			// and every later registration must sit between BeginClassRegister and
			// EndClassRegister. The string is the exact key scripts look up; the delegate is the
			// handler that runs when a script calls Global.JsonSetGlobalText(...).
			Utils.RegisterFunc(L, Utils.CLS_IDX, "JsonSetGlobalText", _m_JsonSetGlobalText_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetJobParam", _m_SetJobParam_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "RondomSelectCountry", _m_RondomSelectCountry_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSendAnchorMsg", _m_GetSendAnchorMsg_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetJobParam", _m_GetJobParam_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "NeedShowDBLevel", _m_NeedShowDBLevel_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "NeedNowShowPanelTask", _m_NeedNowShowPanelTask_xlua_st_);
			// Each entry in this block is a static function on the class table, not an instance
			// method. A script reaches it through the Global class table and passes its own
			// arguments; no Global object is needed.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsDemo", _m_IsDemo_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "FindRoadTip", _m_FindRoadTip_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetLayer", _m_SetLayer_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ChatPanelTypeIsShow", _m_ChatPanelTypeIsShow_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetHitOutLevel", _m_GetHitOutLevel_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetUICameraSize", _m_SetUICameraSize_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "OpenCloseSound", _m_OpenCloseSound_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CloseButtonSound", _m_CloseButtonSound_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "UIOpenSound", _m_UIOpenSound_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "PlayTabSound", _m_PlayTabSound_xlua_st_);
			// Keys keep the exact spelling and case of the strings written here, including
			// lowercase ones like byte2texture and getControlList. Lua lookups are case-sensitive,
			// so ControlList and getControlList are two separate entries bound to two different
			// handlers.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "byte2texture", _m_byte2texture_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "TextAssetToTexture", _m_TextAssetToTexture_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ControlList", _m_ControlList_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetTeamSetKey", _m_GetTeamSetKey_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "getControlList", _m_getControlList_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetTip", _m_GetTip_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGlobalConfig", _m_GetGlobalConfig_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "AFDebug", _m_AFDebug_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ShowHelp", _m_ShowHelp_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetHelpTitle", _m_SetHelpTitle_xlua_st_);
			// Registration only stores the delegate under its key. Argument checks, conversion of
			// Lua values to C# types and pushing results back happen inside each _m_..._xlua_st_
			// handler when the script calls it, so a wrong argument shows up at call time, not
			// here.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Alert", _m_Alert_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "BarrageTip", _m_BarrageTip_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ShowItemTips", _m_ShowItemTips_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsIPhoneX", _m_IsIPhoneX_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsIpadScreen", _m_IsIpadScreen_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetBasicAttribute", _m_GetBasicAttribute_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SorAttriList", _m_SorAttriList_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetBasicAttributeValue", _m_GetBasicAttributeValue_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetDBAttriTypeName", _m_GetDBAttriTypeName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetDBAttriTypeNameOtherPlayer", _m_GetDBAttriTypeNameOtherPlayer_xlua_st_);
			// If a key is registered twice in the same table, the later call overwrites the
			// earlier one and Lua sees only the last handler. Each key in this block appears once,
			// so every name keeps the handler listed on its own line.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCommonAttrDesc", _m_GetCommonAttrDesc_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetAttributeName", _m_GetAttributeName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetAttributeNameWithSpace", _m_GetAttributeNameWithSpace_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetAttributeNum", _m_GetAttributeNum_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetJobSpr", _m_GetJobSpr_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "OpenSkillTips", _m_OpenSkillTips_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetJobAttackType", _m_GetJobAttackType_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetJobColor", _m_GetJobColor_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetTotalLevel", _m_GetTotalLevel_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetTotalLevelString", _m_GetTotalLevelString_xlua_st_);
			// The order of these lines has no effect on lookup, because entries go into a keyed
			// table. A new static method can be inserted anywhere in this block as long as it
			// stays before EndClassRegister.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetReduceLevel", _m_GetReduceLevel_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetRebornLevel", _m_GetRebornLevel_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetVipName", _m_GetVipName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetJobString", _m_GetJobString_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetJobInfo", _m_GetJobInfo_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCountryName", _m_GetCountryName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCountryTitleName", _m_GetCountryTitleName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCountryIconName", _m_GetCountryIconName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCountryIconName1", _m_GetCountryIconName1_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetMiniPlayer", _m_GetMiniPlayer_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "UISlideOut", _m_UISlideOut_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "UISlideIn", _m_UISlideIn_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetMapID", _m_GetMapID_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetURLEvent", _m_GetURLEvent_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsInCrossServer", _m_IsInCrossServer_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsShowSingleTaskTag", _m_IsShowSingleTaskTag_xlua_st_);
			// IsNull is registered under that exact key on Global's class table. A script calling
			// Global.IsNull reaches this handler and no built-in Lua function.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsNull", _m_IsNull_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetIDictionary", _m_GetIDictionary_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Get_playersystem_lua", _m_Get_playersystem_lua_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetBuffDesc", _m_GetBuffDesc_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetDBRewardStr", _m_GetDBRewardStr_xlua_st_);
			// GetDBRewardStr and Lua_GetDBRewardStr are separate keys with separate handlers.
			// Having them next to each other doesn't link them, and a script must pick the name
			// whose handler it needs.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Lua_GetDBRewardStr", _m_Lua_GetDBRewardStr_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "RemoveTexResoure", _m_RemoveTexResoure_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "DestroyMaterial", _m_DestroyMaterial_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "DestroyTextureList", _m_DestroyTextureList_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "DestroyMainTexture", _m_DestroyMainTexture_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "UnloadAsset", _m_UnloadAsset_xlua_st_);
			// DestroyImmediate and Destroy here are keys on Global's class table. A script calling
			// them through Global reaches these wrappers, not a same-named method registered on
			// any other exposed type.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "DestroyImmediate", _m_DestroyImmediate_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Destroy", _m_Destroy_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GC_Unload", _m_GC_Unload_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "FindChild", _m_FindChild_xlua_st_);
			// These five entries are stored exactly like the others. Registration knows nothing
			// about their parameter types, so how Lua numbers become C# integers is decided
			// entirely inside each handler.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "AndOperation", _m_AndOperation_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "OrOperation", _m_OrOperation_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "XOrOperation", _m_XOrOperation_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "MoveLeftOperation", _m_MoveLeftOperation_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "MoveRightOperation", _m_MoveRightOperation_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "DestroyWidget", _m_DestroyWidget_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SplitItemConfig", _m_SplitItemConfig_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ComputeFightByAttri", _m_ComputeFightByAttri_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSortName", _m_GetSortName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetAttrSortName", _m_GetAttrSortName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPlayerHeadIconName", _m_GetPlayerHeadIconName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSelfHeadIconName", _m_GetSelfHeadIconName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetJobHeadIconName", _m_GetJobHeadIconName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetHeadIconName", _m_GetHeadIconName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPlayerHeadIconBgName", _m_GetPlayerHeadIconBgName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSelfHeadIconBgName", _m_GetSelfHeadIconBgName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPlayerChatBubbleName", _m_GetPlayerChatBubbleName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSelfChatBubbleName", _m_GetSelfChatBubbleName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetUISweepLight", _m_SetUISweepLight_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetGrey", _m_SetGrey_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetGreyRecursively", _m_SetGreyRecursively_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "NeedShowCrossServerFlag", _m_NeedShowCrossServerFlag_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "NoShowCoupleName", _m_NoShowCoupleName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "NeedHidePlayerHead", _m_NeedHidePlayerHead_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "NeedHideMonsterLevel", _m_NeedHideMonsterLevel_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "NeedSetEnemyNameRedColorMaps", _m_NeedSetEnemyNameRedColorMaps_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "NeedShowRelive", _m_NeedShowRelive_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "NeedShowEnemyNameMap", _m_NeedShowEnemyNameMap_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "NeedShowMonsterCountryIconMap", _m_NeedShowMonsterCountryIconMap_xlua_st_);
			// The key is the literal string, so scripts must use this exact spelling. If the C#
			// method is renamed without updating this string and handler, scripts keep calling the
			// old key.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ChechSytemIdIsOpenOnLV", _m_ChechSytemIdIsOpenOnLV_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "NeedRotationMap", _m_NeedRotationMap_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Get_buff_msgDB", _m_Get_buff_msgDB_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetMoneyTypeSpriteName", _m_GetMoneyTypeSpriteName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ParseAwardMsg", _m_ParseAwardMsg_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CenterOnScrollView", _m_CenterOnScrollView_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetScrollBarValue", _m_GetScrollBarValue_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetScroll", _m_SetScroll_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetNationSprName", _m_GetNationSprName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetNationState", _m_GetNationState_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetEquipPosDefaultSpriteName", _m_GetEquipPosDefaultSpriteName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetEquipPosDefaultLabelName", _m_GetEquipPosDefaultLabelName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "AddSelectTween", _m_AddSelectTween_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CancelDoubleMount", _m_CancelDoubleMount_xlua_st_);
			// CancelDoubleSauan, CancelDoubleMount and CancelDoubleMountBox are three unrelated
			// keys as far as this table is concerned, each with its own delegate.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CancelDoubleSauan", _m_CancelDoubleSauan_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CancelDoubleMountBox", _m_CancelDoubleMountBox_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsDoubleMount", _m_IsDoubleMount_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetDoubleMountModeName", _m_GetDoubleMountModeName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ShowUIEffectPanel", _m_ShowUIEffectPanel_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetRankIconStr", _m_GetRankIconStr_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "DoShake", _m_DoShake_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetCardNationIcon", _m_SetCardNationIcon_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetBossNationIcon", _m_GetBossNationIcon_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPlantIDByName", _m_GetPlantIDByName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGodBeastBeadName", _m_GetGodBeastBeadName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCardTypeName", _m_GetCardTypeName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSexString", _m_GetSexString_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ComputeAndSetUIScale", _m_ComputeAndSetUIScale_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetFourSystemEquipNameByPos", _m_GetFourSystemEquipNameByPos_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPetQuality", _m_GetPetQuality_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetServerAreaChange", _m_GetServerAreaChange_xlua_st_);
			// Names that contain underscores, such as Auction_IsSameClick, are plain string keys.
			// Lua keeps the underscore as part of the name and does not treat it as a separator.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Auction_IsSameClick", _m_Auction_IsSameClick_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPosVec", _m_GetPosVec_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ShowItemInsufficientTips", _m_ShowItemInsufficientTips_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetMapCountry", _m_GetMapCountry_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetTreasureMapVec", _m_GetTreasureMapVec_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCountryJydyMap", _m_GetCountryJydyMap_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetShonesId", _m_GetShonesId_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetBit", _m_GetBit_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetMountRateStar", _m_SetMountRateStar_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetStar", _m_SetStar_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSlaveAwakeDBBySlaveIdAndLv", _m_GetSlaveAwakeDBBySlaveIdAndLv_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ChangeWhiteToMyColor", _m_ChangeWhiteToMyColor_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetBigHeadIcon", _m_GetBigHeadIcon_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SendPlayerLimitInfo", _m_SendPlayerLimitInfo_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadEffect", _m_LoadEffect_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsInWangchengMap", _m_IsInWangchengMap_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "OpenSystemEquipSourceUI", _m_OpenSystemEquipSourceUI_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetPrice", _m_SetPrice_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CopyRoleID", _m_CopyRoleID_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "PasteRoleID", _m_PasteRoleID_xlua_st_);
			// Lua only sees a key if its RegisterFunc line is present. A public static method of
			// Global with no line in this block can't be called from Lua through this wrapper.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsVietnam", _m_IsVietnam_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ParseSubType", _m_ParseSubType_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SetCommonAttributeItem", _m_SetCommonAttributeItem_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetRecommendedPlacedCengNnum", _m_GetRecommendedPlacedCengNnum_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CurrentMapChatTypeIsCanSendPos", _m_CurrentMapChatTypeIsCanSendPos_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ZongHeCanIsShowPosMessage", _m_ZongHeCanIsShowPosMessage_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsHaveWoXinChangDanTask", _m_IsHaveWoXinChangDanTask_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsHaveQiYunZhiZhenTask", _m_IsHaveQiYunZhiZhenTask_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsHaveCiTanJunQingTask", _m_IsHaveCiTanJunQingTask_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "MonsterIsPig", _m_MonsterIsPig_xlua_st_);
			// Get_newJsonDB_... and Get_newJsondb_... differ in case, so they are distinct keys. A
			// script has to match the casing of each one exactly, or the lookup returns nil.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Get_newJsonDB_dbName", _m_Get_newJsonDB_dbName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Get_newJsonDB_DBValue", _m_Get_newJsonDB_DBValue_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Get_newJsonDB_itemValue", _m_Get_newJsonDB_itemValue_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Get_newJsonDB_value_byItemValue", _m_Get_newJsonDB_value_byItemValue_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Get_newJsondb_value_byConfigName", _m_Get_newJsondb_value_byConfigName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Get_newJsondb_GetAllValueTb_byConfigName", _m_Get_newJsondb_GetAllValueTb_byConfigName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "DoTurntableAnim", _m_DoTurntableAnim_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ChatYuYinIsOpen", _m_ChatYuYinIsOpen_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetMainChatChannelType", _m_GetMainChatChannelType_xlua_st_);
			// Each handler delegate passed here has to match the C# function signature xLua
			// expects for Lua-callable functions; the stored value is what Lua invokes directly.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetLittleChatChannelType", _m_GetLittleChatChannelType_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ChannelSendMsgCondition", _m_ChannelSendMsgCondition_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "BarrageMessageIsOpen", _m_BarrageMessageIsOpen_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetAutoPlaySoundChatType", _m_GetAutoPlaySoundChatType_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "AutoPlaySoundMessage", _m_AutoPlaySoundMessage_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "DeleteSocialMessage", _m_DeleteSocialMessage_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsBianJingBoss", _m_IsBianJingBoss_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ClearLastLoginData", _m_ClearLastLoginData_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "NationIsShow", _m_NationIsShow_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "NpcIdIs_QiYun", _m_NpcIdIs_QiYun_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "NpcIdIs_CiTan", _m_NpcIdIs_CiTan_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetAgreementURL", _m_GetAgreementURL_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPrivacyURL", _m_GetPrivacyURL_xlua_st_);
			// This is the last static-method entry. Any further static method has to be added
			// here, before the RegisterObject and getter blocks, or at least before
			// EndClassRegister, because CLS_IDX only addresses the class table while the Begin and
			// End calls hold the stack in this layout.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "FashionIsNeedMaterialActive", _m_FashionIsNeedMaterialActive_xlua_st_);
			
			
			// Unlike the getter-based entries below, this value is read once, when this line runs,
			// and stored directly in the class table. Lua then sees that stored value. A later
			// change to Global.liaotkuangDefaultName on the C# side is not picked up through this
			// entry, because no getter is consulted when the key is read. It counts toward the
			// class-table hint, bringing that table's total to 192 entries.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "liaotkuangDefaultName", Global.liaotkuangDefaultName);
			// CLS_GETTER_IDX addresses the getter table, so reading Global.GetMonsterPigOnlyId in
			// Lua runs this handler each time instead of reading a stored value. This is the one
			// name in the getter block with no matching line in the setter block, which is why
			// there are 64 getters and 63 setters. Lua therefore has no path to write this name
			// through the setter table.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "GetMonsterPigOnlyId", _g_get_GetMonsterPigOnlyId);
			// From here on, each getter name also appears in the setter block with the same
			// spelling. That pairing is what makes a name both readable and writable from Lua. If
			// a key is misspelled in only one of the two blocks, reads and writes end up on
			// different names.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mInterClient", _g_get_mInterClient);
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "netload", _g_get_netload);
            // Getter order doesn't matter, because the getter table is keyed by name. What matters
            // is that the string matches the setter string exactly, as mGameReceive does here and
            // at its setter line.
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mGameReceive", _g_get_mGameReceive);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mUIReceive", _g_get_mUIReceive);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mRecieve", _g_get_mRecieve);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mWindowLoginPanel", _g_get_mWindowLoginPanel);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "SelectItemEffect", _g_get_SelectItemEffect);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mRTAnchor", _g_get_mRTAnchor);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "uiMsgReceive", _g_get_uiMsgReceive);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mGameMsgReceive", _g_get_mGameMsgReceive);
            // Because these are registered as getters, each read in Lua calls into C# and returns
            // the current value. A change made on the C# side between two reads is visible to the
            // second read, unlike the RegisterObject entry above.
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "server", _g_get_server);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "serverIP", _g_get_serverIP);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "serverPort", _g_get_serverPort);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "serverkey", _g_get_serverkey);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "qdcode1", _g_get_qdcode1);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "qdcode2", _g_get_qdcode2);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "FontDic", _g_get_FontDic);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "AtlasDic", _g_get_AtlasDic);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "saveLastWords", _g_get_saveLastWords);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "saveLastName", _g_get_saveLastName);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "lastChatType", _g_get_lastChatType);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "eightDiagramsLeftMin", _g_get_eightDiagramsLeftMin);
            // Fields and properties of any type go through the same getter mechanism. How each
            // value is pushed onto the Lua stack, as a number, string, table or userdata, is
            // decided inside the matching _g_get_ handler.
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "limitSkillEffectPlay", _g_get_limitSkillEffectPlay);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "limitSkillEffectCount", _g_get_limitSkillEffectCount);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "FindRoadTips1", _g_get_FindRoadTips1);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "FindRoadTips2", _g_get_FindRoadTips2);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "FindRoadTips3", _g_get_FindRoadTips3);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "FindRoadTips4", _g_get_FindRoadTips4);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "FindRoadTips5", _g_get_FindRoadTips5);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "FindRoadTips6", _g_get_FindRoadTips6);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "ReplaceWelcomeName", _g_get_ReplaceWelcomeName);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "DetectCacheParam", _g_get_DetectCacheParam);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mAutoChatSoundType", _g_get_mAutoChatSoundType);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mAutoSoundChatIndex", _g_get_mAutoSoundChatIndex);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "ProductName", _g_get_ProductName);
            // Collection-valued names such as the chat lists and dictionaries are also exposed by
            // getter. Each read hands Lua whatever the getter pushes, and the handler alone
            // decides how the collection is represented.
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "ZongHeChatList", _g_get_ZongHeChatList);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "ShiJieChatList", _g_get_ShiJieChatList);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "GongHuiChatList", _g_get_GongHuiChatList);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "DuiWuChatList", _g_get_DuiWuChatList);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "FuJinChatList", _g_get_FuJinChatList);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "ZhuBoChatList", _g_get_ZhuBoChatList);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "XiTongChatList", _g_get_XiTongChatList);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "CountryAllyChatList", _g_get_CountryAllyChatList);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "CountryChatList", _g_get_CountryChatList);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "FriendChatDic", _g_get_FriendChatDic);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "PrivateChatDic", _g_get_PrivateChatDic);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "NationStateDic", _g_get_NationStateDic);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Type0CountryList", _g_get_Type0CountryList);
            // Reading LXGJExp from Lua runs _g_get_LXGJExp on every access, so a script that reads
            // it in a tight loop calls across into C# once per read.
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "LXGJExp", _g_get_LXGJExp);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "maxLevel", _g_get_maxLevel);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "menuBtn_barValue", _g_get_menuBtn_barValue);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "JinJieItemData_Reset_isPopWindow", _g_get_JinJieItemData_Reset_isPopWindow);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "otherPlayerHardenNodeDic", _g_get_otherPlayerHardenNodeDic);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "otherPlayerSignatureNodeDic", _g_get_otherPlayerSignatureNodeDic);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "WIFITip", _g_get_WIFITip);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "NumberToCharacter", _g_get_NumberToCharacter);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "dic_DropTips", _g_get_dic_DropTips);
            // TIP_ERROE keeps the spelling written here. Scripts must read Global.TIP_ERROE with
            // exactly these letters; a spelling that differs only slightly is a different key and
            // reads as nil.
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "TIP_ERROE", _g_get_TIP_ERROE);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "TIP_ALREADY", _g_get_TIP_ALREADY);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "chatLimitInfos", _g_get_chatLimitInfos);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "chatIsShow", _g_get_chatIsShow);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "shouChongBtnTipShowState", _g_get_shouChongBtnTipShowState);
            // This is the last getter entry, bringing the getter table to 64 entries, which
            // matches the 64 passed to BeginClassRegister.
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "mapNeedShowHPBar", _g_get_mapNeedShowHPBar);
            
			// CLS_SETTER_IDX addresses the setter table. Assigning Global.mInterClient = value in
			// Lua calls this handler with the new value on the stack, and the handler stores it
			// into the C# static member. There are 63 entries in this block, matching the third
			// hint to BeginClassRegister.
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mInterClient", _s_set_mInterClient);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "netload", _s_set_netload);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mGameReceive", _s_set_mGameReceive);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mUIReceive", _s_set_mUIReceive);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mRecieve", _s_set_mRecieve);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mWindowLoginPanel", _s_set_mWindowLoginPanel);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "SelectItemEffect", _s_set_SelectItemEffect);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mRTAnchor", _s_set_mRTAnchor);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "uiMsgReceive", _s_set_uiMsgReceive);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mGameMsgReceive", _s_set_mGameMsgReceive);
            // server, serverIP, serverPort and serverkey are writable from Lua through these
            // entries, each paired with the getter of the same name above. Whatever the handler
            // accepts is what ends up in the C# static member.
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "server", _s_set_server);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "serverIP", _s_set_serverIP);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "serverPort", _s_set_serverPort);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "serverkey", _s_set_serverkey);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "qdcode1", _s_set_qdcode1);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "qdcode2", _s_set_qdcode2);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "FontDic", _s_set_FontDic);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "AtlasDic", _s_set_AtlasDic);
            // A script assigning to saveLastWords or saveLastName reaches C# only because these
            // keys exist here. A name present only in the getter block cannot be written through
            // this table.
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "saveLastWords", _s_set_saveLastWords);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "saveLastName", _s_set_saveLastName);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "lastChatType", _s_set_lastChatType);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "eightDiagramsLeftMin", _s_set_eightDiagramsLeftMin);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "limitSkillEffectPlay", _s_set_limitSkillEffectPlay);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "limitSkillEffectCount", _s_set_limitSkillEffectCount);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "FindRoadTips1", _s_set_FindRoadTips1);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "FindRoadTips2", _s_set_FindRoadTips2);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "FindRoadTips3", _s_set_FindRoadTips3);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "FindRoadTips4", _s_set_FindRoadTips4);
            // FindRoadTips1 through FindRoadTips6 each have one getter and one setter. The six
            // keys are independent, so writing one leaves the others unchanged.
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "FindRoadTips5", _s_set_FindRoadTips5);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "FindRoadTips6", _s_set_FindRoadTips6);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "ReplaceWelcomeName", _s_set_ReplaceWelcomeName);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "DetectCacheParam", _s_set_DetectCacheParam);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mAutoChatSoundType", _s_set_mAutoChatSoundType);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mAutoSoundChatIndex", _s_set_mAutoSoundChatIndex);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "ProductName", _s_set_ProductName);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "ZongHeChatList", _s_set_ZongHeChatList);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "ShiJieChatList", _s_set_ShiJieChatList);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "GongHuiChatList", _s_set_GongHuiChatList);
            // Like the getters, setters are looked up by name, so their order in this block has no
            // effect. Keep each string identical to its getter counterpart.
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "DuiWuChatList", _s_set_DuiWuChatList);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "FuJinChatList", _s_set_FuJinChatList);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "ZhuBoChatList", _s_set_ZhuBoChatList);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "XiTongChatList", _s_set_XiTongChatList);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "CountryAllyChatList", _s_set_CountryAllyChatList);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "CountryChatList", _s_set_CountryChatList);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "FriendChatDic", _s_set_FriendChatDic);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "PrivateChatDic", _s_set_PrivateChatDic);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "NationStateDic", _s_set_NationStateDic);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "Type0CountryList", _s_set_Type0CountryList);
            // Each setter converts the Lua value to the member's C# type inside its own handler.
            // Registration does not check types, so a mismatched value is found only when a script
            // makes the assignment.
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "LXGJExp", _s_set_LXGJExp);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "maxLevel", _s_set_maxLevel);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "menuBtn_barValue", _s_set_menuBtn_barValue);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "JinJieItemData_Reset_isPopWindow", _s_set_JinJieItemData_Reset_isPopWindow);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "otherPlayerHardenNodeDic", _s_set_otherPlayerHardenNodeDic);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "otherPlayerSignatureNodeDic", _s_set_otherPlayerSignatureNodeDic);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "WIFITip", _s_set_WIFITip);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "NumberToCharacter", _s_set_NumberToCharacter);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "dic_DropTips", _s_set_dic_DropTips);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "TIP_ERROE", _s_set_TIP_ERROE);
            // TIP_ALREADY and TIP_ERROE are both writable from Lua. An assignment in a script
            // changes the value every later getter read returns, for all scripts running in this
            // Lua state.
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "TIP_ALREADY", _s_set_TIP_ALREADY);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "chatLimitInfos", _s_set_chatLimitInfos);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "chatIsShow", _s_set_chatIsShow);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "shouChongBtnTipShowState", _s_set_shouChongBtnTipShowState);
            // This is the last setter entry, bringing the setter table to 63 entries. Any new
            // writable member needs a line here and a matching getter line above.
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "mapNeedShowHPBar", _s_set_mapNeedShowHPBar);
			
			// Finishes the class side: the class table, its metatable, and the getter and setter
			// tables built since BeginClassRegister are bound to Global's type in this state, and
			// the stack is left as it was before. No registration with CLS_IDX, CLS_GETTER_IDX or
			// CLS_SETTER_IDX can follow this call, because those indexes stop pointing at Global's
			// tables.
			Utils.EndClassRegister(type, L, translator);
        }
	}
}
