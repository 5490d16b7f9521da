/*
 * Declares a flat set of delegate types in the XLua namespace, each fixing one exact return type
 * and ordered parameter list, with no bodies and no state of their own; behavior comes only from
 * whatever method is bound to an instance. Many parameters are typed System.Object, so a method
 * bound directly must declare object in that position, and value-type arguments there are boxed.
 * Declaration order follows a textual sort of the numeric suffix, as in 1, 10, 100, 1000, 1001,
 * which has no effect on compilation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using UnityEngine;
using InterMsg;
namespace XLua
{
    /// <summary>
    /// A method can be bound here only if its parameter is object itself, since contravariance lets
    /// a target accept a base type of the delegate's parameter and object has none; value-type
    /// arguments are boxed on each invocation.
    /// </summary>
    public delegate void __XLua_Gen_Delegate0(System.Object p0);
    /// <summary>
    /// Same parameter list as the void signature above but a distinct type: delegate types with
    /// matching signatures do not convert to each other, so an instance of one cannot be assigned
    /// to a variable of the other.
    /// </summary>
    public delegate bool __XLua_Gen_Delegate1(System.Object p0);
    /// <summary>
    /// UnityEngine.Vector3 is a struct, so rota arrives as a copy; assignments to it inside the
    /// target never reach the caller's variable.
    /// </summary>
    public delegate void __XLua_Gen_Delegate10(System.Object p0,UnityEngine.Vector3 rota); 
    public delegate void __XLua_Gen_Delegate100(bool value);
    /// <summary>
    /// Starts a long run of int-keyed signatures, one per returned type. A bound method must return
    /// exactly the declared type, or a derived type when that type is a reference type, since
    /// return covariance does not cover value types.
    /// </summary>
    public delegate pet_formationDB __XLua_Gen_Delegate1000(int key);
    public delegate pet_levelDB __XLua_Gen_Delegate1001(int key);
    public delegate pet_raceDB __XLua_Gen_Delegate1002(int key);
    public delegate pet_scene_heightDB __XLua_Gen_Delegate1003(int key);
    public delegate pet_skillDB __XLua_Gen_Delegate1004(int key);
    public delegate plant_posDB __XLua_Gen_Delegate1005(int key);
    public delegate playerSystemSkillDB __XLua_Gen_Delegate1006(int key);
    public delegate playersystem_attri_csv_jsonDB __XLua_Gen_Delegate1007(int key);
    public delegate playersystem_lua_jsonDB __XLua_Gen_Delegate1008(int key);
    public delegate player_red_packetDB __XLua_Gen_Delegate1009(int key);
    /// <summary>
    /// objs is a plain array, not a params array, so callers build it themselves; passing null
    /// delivers null to the target rather than an empty array, and a call with no argument does not
    /// compile.
    /// </summary>
    public delegate void __XLua_Gen_Delegate101(System.Object[] objs);
    public delegate player_sys_eqp_expDB __XLua_Gen_Delegate1010(int key);
    public delegate player_sys_eqp_strengthenDB __XLua_Gen_Delegate1011(int key);
    public delegate player_sys_eqp_suitDB __XLua_Gen_Delegate1012(int key);
    /// <summary>
    /// Unlike its int-keyed neighbours, this key is System.Object: callers may pass a string or any
    /// object, an int argument gets boxed, and a target declared with an int or string key cannot
    /// be bound.
    /// </summary>
    public delegate plugin_posDB __XLua_Gen_Delegate1013(System.Object key);
    public delegate powerbossDB __XLua_Gen_Delegate1014(int key);
    public delegate preload_audioDB __XLua_Gen_Delegate1015(int key);
    public delegate private_notificationDB __XLua_Gen_Delegate1016(int key);
    public delegate protectCyHeroCfgDB __XLua_Gen_Delegate1017(int key);
    public delegate QiTianLeDB __XLua_Gen_Delegate1018(int key);
    public delegate QiTianLeProgressAwardsDB __XLua_Gen_Delegate1019(int key);
    public delegate void __XLua_Gen_Delegate102(UnityEngine.Bounds b); 
    public delegate QiTianLePublicDB __XLua_Gen_Delegate1020(int key);
    public delegate question_databaseDB __XLua_Gen_Delegate1021(int key);
    public delegate question_sunday_awardDB __XLua_Gen_Delegate1022(int key);
    public delegate RaiseDragonsCultureDB __XLua_Gen_Delegate1023(int key);
    public delegate RaiseDragonsOverviewDB __XLua_Gen_Delegate1024(int key);
    public delegate RaiseDragonsUpGradeDB __XLua_Gen_Delegate1025(int key);
    public delegate RaiseDragonsUpLevelDB __XLua_Gen_Delegate1026(int key);
    public delegate RaiseDragonsWashDB __XLua_Gen_Delegate1027(int key);
    public delegate ranking_baseDB __XLua_Gen_Delegate1028(int key);
    public delegate realmDB __XLua_Gen_Delegate1029(int key);
    /// <summary>
    /// All three parameters and the result are float, so nothing is boxed; an int argument converts
    /// implicitly, e.g. passing 1 for factor arrives as 1.0f.
    /// </summary>
    public delegate float __XLua_Gen_Delegate103(float from, float to, float factor);
    public delegate RechargeGradeDB __XLua_Gen_Delegate1030(int key);
    public delegate red_packetDB __XLua_Gen_Delegate1031(int key);
    public delegate refineSpirit_publicDB __XLua_Gen_Delegate1032(int key);
    public delegate regressCumulativeRechargeCfgDB __XLua_Gen_Delegate1033(int key);
    public delegate regressDailyLoginCfgDB __XLua_Gen_Delegate1034(int key);
    public delegate regressDailyRechargeCfgDB __XLua_Gen_Delegate1035(int key);
    public delegate regressRewardBaseCfgDB __XLua_Gen_Delegate1036(int key);
    public delegate resource_recoverDB __XLua_Gen_Delegate1037(int key);
    public delegate sauna_boatDB __XLua_Gen_Delegate1038(int key);
    public delegate sauna_miscDB __XLua_Gen_Delegate1039(int key);
    public delegate int __XLua_Gen_Delegate104(int val, int max);
    public delegate SecretBossDB __XLua_Gen_Delegate1040(int key);
    public delegate SelfCommonBossCfgDB __XLua_Gen_Delegate1041(int key);
    public delegate server_hornDB __XLua_Gen_Delegate1042(int key);
    public delegate seven_days_rewardDB __XLua_Gen_Delegate1043(int key);
    public delegate shopDB __XLua_Gen_Delegate1044(int key);
    public delegate shop_itemDB __XLua_Gen_Delegate1045(int key);
    public delegate skilldefDB __XLua_Gen_Delegate1046(int key);
    public delegate skilldef_descDB __XLua_Gen_Delegate1047(int key);
    public delegate skill_fly_pictureDB __XLua_Gen_Delegate1048(int key);
    public delegate slave_awakeDB __XLua_Gen_Delegate1049(int key);
    public delegate float __XLua_Gen_Delegate105(float angle);
    public delegate slave_publicDB __XLua_Gen_Delegate1050(int key);
    public delegate special_noticeDB __XLua_Gen_Delegate1051(int key);
    public delegate SpiritSymbolDB __XLua_Gen_Delegate1052(int key);
    public delegate spirit_equip_purify_consumeDB __XLua_Gen_Delegate1053(int key);
    public delegate spirit_petDB __XLua_Gen_Delegate1054(int key);
    public delegate StarPulseDB __XLua_Gen_Delegate1055(int key);
    public delegate StarPulseAllAchieveDB __XLua_Gen_Delegate1056(int key);
    public delegate storyConfigDB __XLua_Gen_Delegate1057(int key);
    public delegate storyline_debris_taskDB __XLua_Gen_Delegate1058(int key);
    public delegate story_copy_configDB __XLua_Gen_Delegate1059(int key);
    public delegate int __XLua_Gen_Delegate106(char ch);
    public delegate StrongerButtonOrderOfPushDB __XLua_Gen_Delegate1060(int key);
    public delegate SummonDB __XLua_Gen_Delegate1061(int key);
    public delegate supreme_bossDB __XLua_Gen_Delegate1062(int key);
    public delegate system_openDB __XLua_Gen_Delegate1063(int key);
    public delegate task150defDB __XLua_Gen_Delegate1064(int key);
    public delegate task150RewardDB __XLua_Gen_Delegate1065(int key);
    public delegate taskborderdefDB __XLua_Gen_Delegate1066(int key);
    public delegate taskbranchdefDB __XLua_Gen_Delegate1067(int key);
    public delegate taskctjqdefDB __XLua_Gen_Delegate1068(int key);
    public delegate taskDailyDefDB __XLua_Gen_Delegate1069(int key);
    /// <summary>
    /// The reverse signature above takes char, and int does not convert implicitly to char, so a
    /// plain numeric argument compiles only with this int form or with an explicit cast.
    /// </summary>
    public delegate char __XLua_Gen_Delegate107(int num);
    public delegate taskdefDB __XLua_Gen_Delegate1070(int key);
    public delegate taskenemyCydefDB __XLua_Gen_Delegate1071(int key);
    public delegate taskfhlydefDB __XLua_Gen_Delegate1072(int key);
    public delegate taskGuarddefDB __XLua_Gen_Delegate1073(int key);
    public delegate taskguilddefDB __XLua_Gen_Delegate1074(int key);
    public delegate tasknormalCydefDB __XLua_Gen_Delegate1075(int key);
    public delegate taskpublicdefDB __XLua_Gen_Delegate1076(int key);
    public delegate taskqdtfdefDB __XLua_Gen_Delegate1077(int key);
    public delegate taskqyzzdefDB __XLua_Gen_Delegate1078(int key);
    public delegate taskrateDB __XLua_Gen_Delegate1079(int key);
    public delegate string __XLua_Gen_Delegate108(int num);
    public delegate taskrewarddefDB __XLua_Gen_Delegate1080(int key);
    public delegate taskrewardrateDB __XLua_Gen_Delegate1081(int key);
    public delegate taskringrewardDB __XLua_Gen_Delegate1082(int key);
    public delegate taskRunBusinessDB __XLua_Gen_Delegate1083(int key);
    public delegate taskRunBusinessExtraAwardDB __XLua_Gen_Delegate1084(int key);
    public delegate taskRunBusinessRateDB __XLua_Gen_Delegate1085(int key);
    public delegate task_directDB __XLua_Gen_Delegate1086(int key);
    public delegate task_EscortCarDB __XLua_Gen_Delegate1087(int key);
    public delegate task_gcldDB __XLua_Gen_Delegate1088(int key);
    /// <summary>
    /// Another object-keyed lookup among int-keyed ones; the same binding and boxing rules as the
    /// earlier object key apply.
    /// </summary>
    public delegate task_gcld_monDB __XLua_Gen_Delegate1089(System.Object key);
    public delegate int __XLua_Gen_Delegate109(UnityEngine.Color c); 
    public delegate task_GuildRaisePigDB __XLua_Gen_Delegate1090(int key);
    public delegate tehui_libaoDB __XLua_Gen_Delegate1091(int key);
    public delegate Tips_PanelDB __XLua_Gen_Delegate1092(int key);
    public delegate titleDB __XLua_Gen_Delegate1093(int key);
    public delegate TitleRewardDB __XLua_Gen_Delegate1094(int key);
    public delegate TreasureHuntPublicDB __XLua_Gen_Delegate1095(int key);
    public delegate TreasureWareCfgDB __XLua_Gen_Delegate1096(int key);
    public delegate TreasureWareFusionDB __XLua_Gen_Delegate1097(int key);
    public delegate TreasureWareLevelDB __XLua_Gen_Delegate1098(int key);
    public delegate TreasureWareSpiritDB __XLua_Gen_Delegate1099(int key);
    /// <summary>
    /// A target written as an iterator method runs none of its body on invocation; its code
    /// executes only as the returned enumerator's MoveNext is called, step by step.
    /// </summary>
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate11(System.Object p0);
    public delegate UnityEngine.Color __XLua_Gen_Delegate110(int val); 
    public delegate TreasureWareStarDB __XLua_Gen_Delegate1100(int key);
    public delegate TreasureWareSuitDB __XLua_Gen_Delegate1101(int key);
    public delegate UIWindowPreloadDB __XLua_Gen_Delegate1102(int key);
    public delegate ui_model_settingDB __XLua_Gen_Delegate1103(int key);
    public delegate UpLevelTurntableDB __XLua_Gen_Delegate1104(int key);
    public delegate vipfuncDB __XLua_Gen_Delegate1105(int key);
    public delegate vipuiDB __XLua_Gen_Delegate1106(int key);
    public delegate WarAdvanceGiveALikeDB __XLua_Gen_Delegate1107(int key);
    public delegate washSpiritDB __XLua_Gen_Delegate1108(int key);
    public delegate wedding_bookDB __XLua_Gen_Delegate1109(int key);
    public delegate string __XLua_Gen_Delegate111(int val, int bits); 
    public delegate wedding_partyDB __XLua_Gen_Delegate1110(int key);
    public delegate week_sign_inDB __XLua_Gen_Delegate1111(int key);
    public delegate WingDB __XLua_Gen_Delegate1112(int key);
    public delegate words_configDB __XLua_Gen_Delegate1113(System.Object key);
    public delegate WorldBossDB __XLua_Gen_Delegate1114(int key);
    public delegate worldmapDB __XLua_Gen_Delegate1115(int key);
    public delegate xluasysDB __XLua_Gen_Delegate1116(int key);
    public delegate zdfb_configDB __XLua_Gen_Delegate1117(int key);
    /// <summary>
    /// These DBVector shapes take a concrete first parameter rather than object, so a target may
    /// declare that type or one of its base types. Key and value types differ per signature
    /// (int/int, int/long, float/float, int/object); an int value passed to the long form widens,
    /// while a long passed to the int form fails to compile.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1118(DBVector2 p0,int key,int value); 
    public delegate void __XLua_Gen_Delegate1119(DBVectorL2 p0,int key,long value); 
    /// <summary>
    /// The uint counterpart of the int-to-Color signature above; int variables do not convert
    /// implicitly to uint, so a non-constant int argument needs an explicit cast and a negative
    /// constant is rejected.
    /// </summary>
    public delegate UnityEngine.Color __XLua_Gen_Delegate112(uint val); 
    public delegate void __XLua_Gen_Delegate1120(DBVectorF2 p0, float key, float value);
    public delegate void __XLua_Gen_Delegate1121(DBVector2S p0,int key,System.Object value); 
    public delegate void __XLua_Gen_Delegate1122(DBVector3 p0,int value_x,int value_y,int value_z); 
    public delegate void __XLua_Gen_Delegate1123(DBTfData p0,System.Object name,DBVector3 pos,DBVector3 rot); 
    /// <summary>
    /// exp and gold are ref, so callers must pass definitely assigned variables, not literals or
    /// properties, and any value the target writes is visible to the caller after the call returns.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1124(System.Object content,ref System.Int32 exp,ref System.Int32 gold); 
    /// <summary>
    /// Adds shakeId and isGame to the enumerator-returning shape; as with the shorter form, an
    /// iterator target does nothing until the enumerator is advanced.
    /// </summary>
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate1125(System.Object p0, int shakeId, bool isGame);
    /// <summary>
    /// Parameterless signatures like this one return whatever the bound target yields; the shape
    /// recurs below for several other return types.
    /// </summary>
    public delegate CameraShakeEffectManager __XLua_Gen_Delegate1126(); 
    public delegate CameraShakeEffect __XLua_Gen_Delegate1127(System.Object p0,System.Object cameraName); 
    public delegate UIEffectManager __XLua_Gen_Delegate1128(); 
    /// <summary>
    /// SourceLoderType is reached through its full namespace because no import covers GarteRel; as
    /// an enum it is passed by value, and any integral value cast to it is accepted.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1129(System.Object p0,System.Object effectParam,GarteRel.StaticData.SourceLoderType loaderType); 
    public delegate UnityEngine.Rect __XLua_Gen_Delegate113(UnityEngine.Rect rect,int width,int height,bool spliceSprite); 
    public delegate bool __XLua_Gen_Delegate1130(System.Object p0,System.Object go,System.Object centerSprite,bool isUseShardedMat); 
    public delegate void __XLua_Gen_Delegate1131(System.Object p0,System.Object effectName,float delayTime,float intervalTime,float begin_delayTime,bool isScene,System.Object callback); 
    public delegate PlayerSculptParam __XLua_Gen_Delegate1132(System.Object p0); 
    /// <summary>
    /// Twelve parameters with no defaults: every invocation must supply all of them. The eleven
    /// bools are positional, so swapping two of them still compiles while changing which flag each
    /// value lands in.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1133(System.Object p0,bool desInstance,bool desWing,bool desWeapon,bool desMount,bool desMagicCircle,bool desFootprint,bool desHalo,bool desHardenSuit,bool desHunHuan,bool desRaiseDragon,bool desCloak); 
    public delegate void __XLua_Gen_Delegate1134(System.Object p0,UnityEngine.Vector3 centerPos,UnityEngine.Vector3 colliderSize); 
    public delegate float __XLua_Gen_Delegate1135(System.Object p0,System.Object modelSetting); 
    public delegate UI3DModelMgr __XLua_Gen_Delegate1136(); 
    public delegate UI3DModel __XLua_Gen_Delegate1137(System.Object go); 
    public delegate UITextureManager __XLua_Gen_Delegate1138(); 
    public delegate UITextureController __XLua_Gen_Delegate1139(System.Object p0,System.Object go); 
    public delegate UnityEngine.Rect __XLua_Gen_Delegate114(UnityEngine.Rect rect); 
    public delegate UITextureController __XLua_Gen_Delegate1140(System.Object p0,System.Object go,System.Object texturePath); 
    public delegate IPAddress[] __XLua_Gen_Delegate1141(System.Object p0,System.Object domain); 
    /// <summary>
    /// bytes is out: the caller's variable need not be assigned beforehand, and the target must
    /// assign it before returning normally, so the caller then holds whatever array the target
    /// produced, possibly null.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1142(System.Object p0,out System.Byte[] bytes); 
    public delegate GameUnityWebRequest __XLua_Gen_Delegate1143(); 
    public delegate InterCharacter __XLua_Gen_Delegate1144(System.Object p0); 
    public delegate List<InterChar> __XLua_Gen_Delegate1145(System.Object p0); 
    public delegate InterItemDef __XLua_Gen_Delegate1146(System.Object p0,System.Int32 typeID); 
    /// <summary>
    /// Returns a collection reference; whether it is shared with the target or freshly built is
    /// decided by the target, so the signature gives callers no ownership guarantee.
    /// </summary>
    public delegate Dictionary<string,System.Object> __XLua_Gen_Delegate1147(System.Object p0); 
    public delegate Dictionary<System.Object,System.Object> __XLua_Gen_Delegate1148(System.Object p0); 
    public delegate Dictionary<System.Int32,Dictionary<System.Int32,InterEquipWindow>> __XLua_Gen_Delegate1149(System.Object p0); 
    public delegate UnityEngine.Rect __XLua_Gen_Delegate115(UnityEngine.Rect rect,int width,int height); 
    public delegate Dictionary<int,System.Object> __XLua_Gen_Delegate1150(System.Object p0); 
    public delegate List<System.Object> __XLua_Gen_Delegate1151(System.Object p0); 
    public delegate Dictionary<System.String,InterGuild> __XLua_Gen_Delegate1152(System.Object p0); 
    public delegate InterGhost __XLua_Gen_Delegate1153(System.Object p0); 
    public delegate Dictionary<String,List<String>> __XLua_Gen_Delegate1154(System.Object p0); 
    public delegate List<Dictionary<System.Object,System.Object>> __XLua_Gen_Delegate1155(System.Object p0); 
    public delegate List<InterGroupMember> __XLua_Gen_Delegate1156(System.Object p0); 
    public delegate Dictionary<int,int> __XLua_Gen_Delegate1157(System.Object p0); 
    public delegate void __XLua_Gen_Delegate1158(System.Object p0,int authType,System.Object session_id,System.Object uid,int authTime,System.Object plat_id); 
    public delegate void __XLua_Gen_Delegate1159(System.Object p0,long roleid,System.Object player_name); 
    public delegate UnityEngine.Vector2 __XLua_Gen_Delegate116(UnityEngine.Vector2 minRect,UnityEngine.Vector2 maxRect,UnityEngine.Vector2 minArea,UnityEngine.Vector2 maxArea); 
    public delegate void __XLua_Gen_Delegate1160(System.Object p0,System.Object chrname,int job,int gender,int areaid,System.Object youke,int country); 
    public delegate void __XLua_Gen_Delegate1161(System.Object p0,int dir,float newx,float newy); 
    public delegate void __XLua_Gen_Delegate1162(System.Object p0,System.Object maptag,float newx,float newy,int level,System.Object npcname,int type); 
    /// <summary>
    /// Numeric order matters: floats paramX and paramY, uint paramID, two floats, then int iAngle.
    /// An int such as 3 passed for paramX compiles and arrives as 3.0f, while an int variable
    /// passed for paramID does not compile without a cast.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1163(System.Object p0,int skill_type,float paramX,float paramY,uint paramID,float iChangePosX,float iChangePosY,int iAngle); 
    public delegate void __XLua_Gen_Delegate1164(System.Object p0,uint npcid,int page,int pos,int good_id,int type_id,int num); 
    public delegate void __XLua_Gen_Delegate1165(System.Object p0,uint itemid,float x,float y); 
    public delegate void __XLua_Gen_Delegate1166(System.Object p0,uint srcID,float itemX,float itemY,float playerX,float playerY); 
    public delegate void __XLua_Gen_Delegate1167(System.Object p0,System.Object guild_name,uint opera,int limitlevel,int limitpower); 
    public delegate void __XLua_Gen_Delegate1168(System.Object p0,System.Object guild_name,long rollid,int dir,int toTitle); 
    public delegate void __XLua_Gen_Delegate1169(System.Object p0,int item_id,System.Object item_name,int force); 
    public delegate UnityEngine.Bounds __XLua_Gen_Delegate117(System.Object trans, bool considerInactive);
    public delegate void __XLua_Gen_Delegate1170(System.Object p0,float pos_x,float pos_y,int dir); 
    /// <summary>
    /// Two ByteArray-returning shapes sit together: this one takes only an int, the next takes an
    /// object followed by an int, so a call site with one argument can only match this one.
    /// </summary>
    public delegate ByteArray __XLua_Gen_Delegate1171(int msgid); 
    public delegate ByteArray __XLua_Gen_Delegate1172(System.Object p0,int msgtype); 
    public delegate bool __XLua_Gen_Delegate1173(System.Object p0,int windowid,int talkid,System.Object msg); 
    public delegate void __XLua_Gen_Delegate1174(System.Object p0,System.Object mapId,float x,float y,int taskId); 
    /// <summary>
    /// Same parameters as the next signature, but this one returns UnityEngine.Coroutine and the
    /// next returns IEnumerator; the two return types are unrelated, so a target must match the one
    /// it is bound to.
    /// </summary>
    public delegate UnityEngine.Coroutine __XLua_Gen_Delegate1175(System.Object p0, int mCDTime, System.Object Text);
    public delegate IEnumerator __XLua_Gen_Delegate1176(System.Object p0, int mCDTime, System.Object Text);  
    public delegate void __XLua_Gen_Delegate1177(GodSkillData p0,System.Object skill_name,int avatar_id,System.Object icon_id,int god_skill_id); 
    public delegate AssetsManager __XLua_Gen_Delegate1178(); 
    public delegate ChannelAssetsConfigData __XLua_Gen_Delegate1179(System.Object p0,System.Object name); 
    public delegate UnityEngine.Bounds __XLua_Gen_Delegate118(System.Object relativeTo, System.Object content);
    public delegate string __XLua_Gen_Delegate1180(System.Object p0,System.Int64 current,System.Int64 total); 
    public delegate string __XLua_Gen_Delegate1181(System.Object p0,System.Object name,System.Boolean cacheP); 
    /// <summary>
    /// path is an ordinary argument while finalPath and isSave are out, so one invocation hands
    /// back three results; the caller may pass unassigned variables and reads them afterward.
    /// </summary>
    public delegate UnpackAssetsData __XLua_Gen_Delegate1182(System.Object p0,System.Object path,out System.String finalPath,out System.Boolean isSave); 
    /// <summary>
    /// Nine parameters: four object, two enum-typed and three bools. savefile, decode and
    /// downloadnow are positional bools, so their order must be kept exactly; swapping them still
    /// compiles.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1183(System.Object p0,System.Object url,AllaNor.WWWEnum Enum,GarteRel.StaticData.SourceLoderType LoderType,System.Object callback,bool savefile,bool decode,bool downloadnow,System.Object param); 
    public delegate AudioManager __XLua_Gen_Delegate1184(); 
    public delegate DynamicIconSpriteData __XLua_Gen_Delegate1185(System.Object p0,System.Object name); 
    public delegate void __XLua_Gen_Delegate1186(System.Object p0,UnityEngine.RectInt rect,System.Object srcTex); 
    public delegate void __XLua_Gen_Delegate1187(System.Object p0,UnityEngine.RectInt rect); 
    public delegate void __XLua_Gen_Delegate1188(System.Object p0,System.Object source,System.Object target,UnityEngine.RectInt position); 
    public delegate DynamicIconAtlasManager __XLua_Gen_Delegate1189(); 
    public delegate UnityEngine.Bounds __XLua_Gen_Delegate119(System.Object relativeTo, System.Object content, bool considerInactive, bool considerChildren);
    public delegate Dictionary<int,DynamicIconAtlas> __XLua_Gen_Delegate1190(System.Object p0); 
    public delegate IntegerRectangle __XLua_Gen_Delegate1191(System.Object p0,System.Int32 id); 
    public delegate IntegerRectangle __XLua_Gen_Delegate1192(System.Object p0); 
    public delegate GameConfigManager __XLua_Gen_Delegate1193(); 
    public delegate GameHttpManager __XLua_Gen_Delegate1194(); 
    public delegate ChannelAssetsConfigData[] __XLua_Gen_Delegate1195(System.Object p0,System.Object jsonStr); 
    public delegate Dictionary<string,string> __XLua_Gen_Delegate1196(System.Object p0,System.Object jsonStr); 
    public delegate UnpackAssetsData[] __XLua_Gen_Delegate1197(System.Object p0,System.Object jsonStr); 
    public delegate GamePackageInfo __XLua_Gen_Delegate1198(System.Object p0); 
    public delegate List<ServerInfo> __XLua_Gen_Delegate1199(System.Object p0); 
    public delegate void __XLua_Gen_Delegate12(object p0, int RenderQ, bool SetLayer); 
    /// <summary>
    /// Matrix4x4 and the Vector3 bounds are structs passed by ref, so the target reads and updates
    /// the caller's own variables without copying; isSet is likewise shared, so a value written in
    /// one call is seen by the next call made with the same variables.
    /// </summary>
    public delegate void __XLua_Gen_Delegate120(System.Object content,bool considerInactive,bool isRoot,ref UnityEngine.Matrix4x4 toLocal,ref UnityEngine.Vector3 vMin,ref UnityEngine.Vector3 vMax,ref System.Boolean isSet,bool considerChildren);
    public delegate ServerItem __XLua_Gen_Delegate1200(System.Object p0); 
    public delegate ServerItem __XLua_Gen_Delegate1201(System.Object p0,System.Int32 serverid); 
    public delegate GameHttpReportedManager __XLua_Gen_Delegate1202(); 
    public delegate GameSdkManager __XLua_Gen_Delegate1203(); 
    /// <summary>
    /// amount is System.Single; int and long arguments widen to it implicitly, but a double amount
    /// needs an explicit cast.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1204(System.Object p0,System.Object product_id,System.Single amount,System.Int32 RechargeType,System.Object product_name); 
    public delegate System.String __XLua_Gen_Delegate1205(System.Object p0,System.Object product_id,System.Single amount,System.Object product_name); 
    public delegate System.String __XLua_Gen_Delegate1206(System.Object p0,System.Single amount,System.Object product_id); 
    public delegate double __XLua_Gen_Delegate1207(System.Object p0,System.Single amount); 
    public delegate string __XLua_Gen_Delegate1208(System.Object p0,System.Boolean urlEncode,System.Boolean base64); 
    public delegate System.String __XLua_Gen_Delegate1209(System.Object p0,System.Single amount,System.Object order_id,System.Object user_info); 
    /// <summary>
    /// velocity is ref, so the target can change the caller's vector in place in addition to
    /// returning a new Vector3; the caller must pass an assigned variable.
    /// </summary>
    public delegate UnityEngine.Vector3 __XLua_Gen_Delegate121(ref UnityEngine.Vector3 velocity,float strength,float deltaTime); 
    public delegate System.Int64 __XLua_Gen_Delegate1210(); 
    public delegate string __XLua_Gen_Delegate1211(System.Boolean urlEncode,System.Boolean base64); 
    public delegate System.String __XLua_Gen_Delegate1212(System.Object p0,System.Object user_info,System.Single amount); 
    public delegate WebPayInfo __XLua_Gen_Delegate1213(System.Object p0,System.Object json); 
    public delegate Zenvetec.ChannelUserInfo __XLua_Gen_Delegate1214(System.Object p0,bool needRoleNameWithZoneName); 
    /// <summary>
    /// buf and packetSizes are typed object, so a method bound directly must declare them as
    /// object; granulepos is Int64, and an int argument widens to it implicitly.
    /// </summary>
    public delegate int __XLua_Gen_Delegate1215(System.Object buf,int offset,int headerType,System.Int64 granulepos,int streamSerialNumber,int pageCount,int packetCount,System.Object packetSizes); 
    public delegate System.Byte[] __XLua_Gen_Delegate1216(int headerType,System.Int64 granulepos,int streamSerialNumber,int pageCount,int packetCount,System.Object packetSizes); 
    public delegate System.Byte[] __XLua_Gen_Delegate1217(int sampleRate,int mode,int channels,bool vbr,int nframes); 
    public delegate int __XLua_Gen_Delegate1218(System.Object buf,int offset,int sampleRate,int mode,int channels,bool vbr,int nframes); 
    /// <summary>
    /// Returns int from crc, an object data argument, offset and length; as elsewhere, data must be
    /// declared object in any directly bound method.
    /// </summary>
    public delegate int __XLua_Gen_Delegate1219(int crc,System.Object data,int offset,int length); 
    public delegate UnityEngine.Vector2 __XLua_Gen_Delegate122(ref UnityEngine.Vector2 velocity,float strength,float deltaTime); 
    public delegate void __XLua_Gen_Delegate1220(System.Object p0,System.Int32 mode,System.Int32 sampleRate,System.Int32 channels,System.Int32 nframes,System.Boolean vbr); 
    public delegate ProjectRoot __XLua_Gen_Delegate1221(); 
    public delegate void __XLua_Gen_Delegate1222(uint userTempID,System.Object modelTf,System.Object npcName,System.Object words,int wordHeight,int gap); 
    public delegate UIManager __XLua_Gen_Delegate1223(); 
    /// <summary>
    /// UILayerType is nested in UIManager and referenced through it; clearOther is System.Boolean,
    /// the same type as bool, so callers see no difference.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1224(System.Object p0,System.Object name,System.Object param,int modelZ,System.Object tfParent,System.Object callback,System.Boolean clearOther,UIManager.UILayerType layerT); 
    public delegate void __XLua_Gen_Delegate1225(System.Object p0,System.Object fullshiled,UIManager.UILayerType otherlayerType); 
    public delegate void __XLua_Gen_Delegate1226(System.Object p0,System.Object fullshiled,System.Boolean internalPanel,System.Boolean haveModel,int zInterval); 
    public delegate int __XLua_Gen_Delegate1227(System.Object p0,System.Object fullshiled,int panelDepth,float panelZ); 
    public delegate void __XLua_Gen_Delegate1228(System.Object p0,System.Object assetKey,System.Object menu,System.Object menuUid,System.Object param,int panelZ,System.Object submenu); 
    public delegate void __XLua_Gen_Delegate1229(System.Object p0,System.Object assetKey,System.Object menu,System.Object menuUid,System.Object param,System.Object CloseCallack,System.Object callackParam,int panelZ,System.Object submenu); 
    public delegate float __XLua_Gen_Delegate123(float strength,float deltaTime); 
    public delegate UIAtlas __XLua_Gen_Delegate1230(System.Object p0,System.Object atlasName,System.Object path); 
    public delegate UIFont __XLua_Gen_Delegate1231(System.Object p0,System.Object fontName,System.Object path); 
    public delegate void __XLua_Gen_Delegate1232(ControllerShowData p0,ControllerShowData.EventType type,System.Object obj); 
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate1233(System.Object p0,System.Object dop,float new_x,float new_y); 
    /// <summary>
    /// Seven Int32 parameters plus an Int64 id and an object name; because int widens to Int64,
    /// even swapping type and id compiles, so argument order is checked only by position.
    /// </summary>
    public delegate string __XLua_Gen_Delegate1234(System.Int32 type,System.Int64 id,System.Object name,System.Int32 sex,System.Int32 job,System.Int32 headBackground,System.Int32 chatBubble,System.Int32 headIcon,System.Int32 sever); 
    public delegate UtilJobParam __XLua_Gen_Delegate1235(int job); 
    /// <summary>
    /// param is a plain object array, not params, so callers must build it; null passes through as
    /// null.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1236(System.Object msg,bool isKey,System.Object[] param); 
    public delegate Dictionary<int,long> __XLua_Gen_Delegate1237(System.Int32 itemID,System.Boolean add_none); 
    /// <summary>
    /// Shaped like a comparer of two DBVectorL2 values returning Int32, but it is its own delegate
    /// type and is not interchangeable with System.Comparison&lt;DBVectorL2&gt;.
    /// </summary>
    public delegate System.Int32 __XLua_Gen_Delegate1238(DBVectorL2 left,DBVectorL2 right); 
    public delegate Int64 __XLua_Gen_Delegate1239(System.Int32 typeId,System.Int32 attrType); 
    /// <summary>
    /// The from, to, strength, deltaTime shape recurs below for Vector2, Vector3 and Quaternion;
    /// each element type is its own delegate, and the struct arguments arrive as copies.
    /// </summary>
    public delegate float __XLua_Gen_Delegate124(float from,float to,float strength,float deltaTime); 
    public delegate string __XLua_Gen_Delegate1240(System.Int32 type,System.Boolean setJobAtkType); 
    public delegate string __XLua_Gen_Delegate1241(System.Int32 type,System.Boolean setJobAtkType,System.Object otherGhost); 
    public delegate string __XLua_Gen_Delegate1242(System.Int32 attr_key,System.Single attr_value,System.Boolean add_color); 
    public delegate string __XLua_Gen_Delegate1243(System.Int32 type,System.Boolean addColor,System.Int32 job,System.Boolean jodType,System.Boolean show_selfName); 
    public delegate string __XLua_Gen_Delegate1244(System.Int32 type,System.Single number,System.Boolean addColor,System.Int32 decimalNum); 
    public delegate void __XLua_Gen_Delegate1245(System.Int32 _skillId,System.Int32 _type,System.Int32 _count,System.Int32 _lv,System.Object _value,System.Object skillName,System.Object desc); 
    public delegate string __XLua_Gen_Delegate1246(System.Int64 totalLevel,System.Boolean needShowLevelStr,System.Boolean isCharacter,System.Boolean alwaysShowRebornLevel); 
    public delegate int __XLua_Gen_Delegate1247(System.Int64 level); 
    public delegate InterGhost __XLua_Gen_Delegate1248(uint targetID); 
    /// <summary>
    /// Returns the non-generic IDictionary, so keys and values read through it come back as object,
    /// with value types boxed.
    /// </summary>
    public delegate IDictionary __XLua_Gen_Delegate1249(System.Object dict); 
    public delegate UnityEngine.Vector2 __XLua_Gen_Delegate125(UnityEngine.Vector2 from,UnityEngine.Vector2 to,float strength,float deltaTime); 
    public delegate string __XLua_Gen_Delegate1250(System.Int32 buffTypeID,System.Object desc); 
    public delegate string __XLua_Gen_Delegate1251(System.Object jsonName,System.Object id,System.Object key); 
    public delegate List<UnityEngine.Vector2> __XLua_Gen_Delegate1252(System.Object config); 
    public delegate string __XLua_Gen_Delegate1253(int id, int sex, int job, bool isMain);
    public delegate string __XLua_Gen_Delegate1254(bool isMain);
    /// <summary>
    /// Effect is a type nested in UILabel; isGrey and isSetEffect use Boolean, the same type as
    /// bool.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1255(System.Object sprite,System.Object label,Boolean isGrey,Boolean isSetEffect,UILabel.Effect effect); 
    public delegate bool __XLua_Gen_Delegate1256(System.Int32 systemId,int lv); 
    public delegate List<CommonAwardInfo> __XLua_Gen_Delegate1257(System.Int32 id); 
    public delegate List<CommonAwardInfo> __XLua_Gen_Delegate1258(System.Object award); 
    public delegate float __XLua_Gen_Delegate1259(System.Object mGrid,System.Object mScrollView,System.Object itemTrans); 
    public delegate UnityEngine.Vector3 __XLua_Gen_Delegate126(UnityEngine.Vector3 from,UnityEngine.Vector3 to,float strength,float deltaTime); 
    public delegate void __XLua_Gen_Delegate1260(System.Object sv,UtilScrollDic dic,float delta); 
    public delegate string __XLua_Gen_Delegate1261(UtilCountryType type); 
    public delegate string __XLua_Gen_Delegate1262(Country.CountryState state); 
    public delegate UIEffectNode __XLua_Gen_Delegate1263(System.Object effect_name,System.Single duration,System.Single interval_time,System.Single begin_delayTime,bool isScene,System.Object callback); 
    public delegate float __XLua_Gen_Delegate1264(System.Object targetTrans, bool isHeightPriority, int baseWidth, int baseHeight);
    public delegate void __XLua_Gen_Delegate1265(int itemID,bool needShowItemTips); 
    public delegate int __XLua_Gen_Delegate1266(System.Int64 data,System.Int32 index); 
    public delegate void __XLua_Gen_Delegate1267(System.Int32 value,System.Object star_list,System.Boolean show_grey); 
    /// <summary>
    /// Returns the same record type as the single-key slave_awakeDB signature earlier but takes two
    /// int arguments; the two delegate types are distinct.
    /// </summary>
    public delegate slave_awakeDB __XLua_Gen_Delegate1268(int slave_id,int level); 
    public delegate void __XLua_Gen_Delegate1269(System.Int32 realName,System.Int32 adult); 
    public delegate UnityEngine.Quaternion __XLua_Gen_Delegate127(UnityEngine.Quaternion from,UnityEngine.Quaternion to,float strength,float deltaTime); 
    public delegate void __XLua_Gen_Delegate1270(System.Int64 _id); 
    public delegate ItemDBDictSerializableDictionary __XLua_Gen_Delegate1271(System.Object configName); 
    public delegate DetailDBDictSerializableDictionary __XLua_Gen_Delegate1272(System.Object configName,System.Object key); 
    public delegate void __XLua_Gen_Delegate1273(System.Object arrow_tf,System.Single end_rat_z,System.Int32 loop_count,System.Single duration,bool clockwise,System.Object callback); 
    public delegate int __XLua_Gen_Delegate1274(NewChatType chatType); 
    public delegate int __XLua_Gen_Delegate1275(UtilMainUISoundType chatType); 
    public delegate NewChatType __XLua_Gen_Delegate1276(); 
    public delegate bool __XLua_Gen_Delegate1277(System.Int32 id,System.Int32 num,System.Boolean showAlert,System.Boolean showSource); 
    public delegate System.Int32 __XLua_Gen_Delegate1278(System.Int32 type,System.Int32 id,System.Int32 num); 
    public delegate bool __XLua_Gen_Delegate1279(System.Object interItem,System.Object itemDef,System.Object wearedInterItem,System.Object wearedItemDef); 
    public delegate float __XLua_Gen_Delegate128(UnityEngine.Vector2 point,UnityEngine.Vector2 a,UnityEngine.Vector2 b); 
    /// <summary>
    /// clickTime is a ref float, so the target can both return a bool and overwrite the caller's
    /// stored time in one call; the caller must pass an assignable, already assigned variable.
    /// </summary>
    public delegate bool __XLua_Gen_Delegate1280(ref System.Single clickTime); 
    public delegate string __XLua_Gen_Delegate1281(UtilUIColor color,System.Boolean hasChar); 
    public delegate UnityEngine.Color __XLua_Gen_Delegate1282(UtilUIColor color); 
    public delegate string __XLua_Gen_Delegate1283(System.Object font,UtilUIColor Sharp); 
    public delegate string __XLua_Gen_Delegate1284(NewPanelColor color,System.Boolean hasChar); 
    public delegate UnityEngine.Color __XLua_Gen_Delegate1285(NewPanelColor color); 
    /// <summary>
    /// This and the next signature share the same three parameters and differ only in returning
    /// Color or string, so each needs a target with the matching return type.
    /// </summary>
    public delegate UnityEngine.Color __XLua_Gen_Delegate1286(System.Int32 quality,System.Boolean light,System.Boolean is_white_bg); 
    public delegate string __XLua_Gen_Delegate1287(System.Int32 quality,System.Boolean light,System.Boolean is_white_bg); 
    public delegate UnityEngine.Color __XLua_Gen_Delegate1288(); 
    public delegate string __XLua_Gen_Delegate1289(PanelColor color,System.Boolean hasChar); 
    public delegate float __XLua_Gen_Delegate129(System.Object worldPoints,UnityEngine.Vector2 mousePos,System.Object cam); 
    public delegate UnityEngine.Color __XLua_Gen_Delegate1290(PanelColor color); 
    /// <summary>
    /// UnityEngine.Color stores float channels, so the four ints must be converted by the target;
    /// the signature fixes neither their range nor the scale used.
    /// </summary>
    public delegate UnityEngine.Color __XLua_Gen_Delegate1291(int r, int g, int b, int a);
}
