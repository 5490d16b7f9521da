/*
 * Declares a flat set of delegate types in the XLua namespace. Each one fixes a single call
 * signature, a return type plus a parameter list, and carries no code of its own. Most take an
 * object first parameter, so any class reference or boxed value can be passed there, and any cast
 * back to a concrete type happens inside the method the delegate is bound to. Value-type
 * parameters such as Unity vectors, colors, ints and enums keep their exact types and cross
 * without boxing. Nothing here holds state or depends on call order; code using these types relies
 * only on each name and its exact signature.
 */
namespace XLua
{
	/// <summary>
	/// Only the number suffix tells these types apart. The declarations follow the text order of
	/// their names, not numeric order, so 229 sits between 2289 and 2290, and 23 sits between 2299
	/// and 230. Order has no effect in C#, so a new declaration placed anywhere in the namespace
	/// still compiles.
	/// </summary>
	public delegate System.Collections.Generic.List<ElreFen.ShopGoodsNode> __XLua_Gen_Delegate2281(object p0);
	/// <summary>
	/// Returns one ShopGoodsNode, where the line above returns a List of them. These are separate
	/// delegate types. C# never converts an instance of one delegate type into another, even when
	/// the signatures match.
	/// </summary>
	public delegate ElreFen.ShopGoodsNode __XLua_Gen_Delegate2282(object p0);
	public delegate System.Collections.Generic.List<BigEvent.BigEventPanel> __XLua_Gen_Delegate2283(object p0);
	public delegate System.Collections.Generic.List<BeautySystem.beauty_info> __XLua_Gen_Delegate2284(object p0);
	public delegate BeautySystem.beauty_info __XLua_Gen_Delegate2285(object p0);
	public delegate System.Collections.Generic.List<BeautySystem.sAttribute> __XLua_Gen_Delegate2286(object p0);
	public delegate System.Collections.Generic.List<Arena.sArenaAwardItemInfo> __XLua_Gen_Delegate2287(object p0);
	public delegate System.Collections.Generic.List<Arena.sArenaPlayerInfo> __XLua_Gen_Delegate2288(object p0);
	public delegate System.Collections.Generic.List<Arena.sArenaHisInfo> __XLua_Gen_Delegate2289(object p0);
	/// <summary>
	/// The localPos parameter is typed float, so a bound method must accept one scalar there rather
	/// than a vector.
	/// </summary>
	public delegate void __XLua_Gen_Delegate229(object p0, object parent, float localPos);
	public delegate System.Collections.Generic.List<Arena.sArenaAwardInfo> __XLua_Gen_Delegate2290(object p0);
	public delegate AnswerQuestion.RightNum __XLua_Gen_Delegate2291(object p0);
	public delegate System.Collections.Generic.List<AnswerQuestion.EverydayAward> __XLua_Gen_Delegate2292(object p0);
	public delegate System.Collections.Generic.List<AnswerQuestion.SundayAward> __XLua_Gen_Delegate2293(object p0);
	public delegate System.Collections.Generic.List<AllTargetSpace.TargetInfo> __XLua_Gen_Delegate2294(object p0);
	public delegate System.Collections.Generic.List<Activitywindow.DisplayInfo> __XLua_Gen_Delegate2295(object p0);
	public delegate System.Collections.Generic.List<Activitywindow.FindBackData> __XLua_Gen_Delegate2296(object p0);
	public delegate Activitywindow.FuBenId __XLua_Gen_Delegate2297(object p0);
	public delegate System.Collections.Generic.List<ActZbgSpace.sActZbgVipAwardInfo> __XLua_Gen_Delegate2298(object p0);
	public delegate System.Collections.Generic.List<AchieveSystem.achievePageInfo> __XLua_Gen_Delegate2299(object p0);
	/// <summary>
	/// Vector3 is a Unity struct, so the four points and _i arrive as copies. The bound method
	/// cannot change the caller's vectors, and its only output is the returned Vector3.
	/// </summary>
	public delegate UnityEngine.Vector3 __XLua_Gen_Delegate23(object p0, UnityEngine.Vector3 _P0, UnityEngine.Vector3 _P1, UnityEngine.Vector3 _P2, UnityEngine.Vector3 _P3, float _i);
	/// <summary>
	/// The parameter is typed object, so the compiler accepts any argument. A method bound here
	/// must test or cast it to the type it needs, and a mismatch shows up only at run time.
	/// </summary>
	public delegate UIRect __XLua_Gen_Delegate230(object p0);
	public delegate System.Collections.Generic.List<AchieveSystem.S_C_AchieveInfo> __XLua_Gen_Delegate2300(object p0);
	public delegate System.Collections.Generic.List<AchieveSystem.RedPointInfo> __XLua_Gen_Delegate2301(object p0);
	public delegate System.Collections.Generic.List<AchieveSystem.TaskDisplayAchInfo> __XLua_Gen_Delegate2302(object p0);
	/// <summary>
	/// From here through __XLua_Gen_Delegate2324, Vector2i is a declared parameter type, even in
	/// the first slot where most other delegates use object. These calls therefore pass it without
	/// going through object, and the compiler checks the argument type.
	/// </summary>
	public delegate int __XLua_Gen_Delegate2303(Codes.Elnevan.IntVectors.Vector2i p0, int index);
	/// <summary>
	/// Takes a Vector2i, an index and a value, and returns nothing. If Vector2i is a struct, p0
	/// arrives as a copy, so a write made through it does not reach the caller's variable. If it is
	/// a class, the write does.
	/// </summary>
	public delegate void __XLua_Gen_Delegate2304(Codes.Elnevan.IntVectors.Vector2i p0, int index, int value);
	public delegate float __XLua_Gen_Delegate2305(Codes.Elnevan.IntVectors.Vector2i p0);
	/// <summary>
	/// The two extra Vector2i parameters are typed exactly. A bound method with object in those
	/// positions would not match, because delegate binding allows only reference-type variance, not
	/// boxing.
	/// </summary>
	public delegate bool __XLua_Gen_Delegate2306(Codes.Elnevan.IntVectors.Vector2i p0, Codes.Elnevan.IntVectors.Vector2i from, Codes.Elnevan.IntVectors.Vector2i to);
	public delegate void __XLua_Gen_Delegate2307(Codes.Elnevan.IntVectors.Vector2i p0, Codes.Elnevan.IntVectors.Vector2i scale);
	public delegate Codes.Elnevan.IntVectors.Vector2i __XLua_Gen_Delegate2308(Codes.Elnevan.IntVectors.Vector2i a, Codes.Elnevan.IntVectors.Vector2i b);
	public delegate void __XLua_Gen_Delegate2309(Codes.Elnevan.IntVectors.Vector2i p0);
	public delegate UIRoot __XLua_Gen_Delegate231(object p0);
	public delegate Codes.Elnevan.IntVectors.Vector2i __XLua_Gen_Delegate2310(Codes.Elnevan.IntVectors.Vector2i a);
	public delegate void __XLua_Gen_Delegate2311(Codes.Elnevan.IntVectors.Vector2i from, Codes.Elnevan.IntVectors.Vector2i to, object body);
	public delegate string __XLua_Gen_Delegate2312(Codes.Elnevan.IntVectors.Vector2i p0);
	/// <summary>
	/// This delegate and the next differ only in parameter order, int first versus Vector2i first.
	/// A method declared as (Vector2i, int) can bind only to __XLua_Gen_Delegate2314, not to this
	/// one.
	/// </summary>
	public delegate Codes.Elnevan.IntVectors.Vector2i __XLua_Gen_Delegate2313(int d, Codes.Elnevan.IntVectors.Vector2i a);
	public delegate Codes.Elnevan.IntVectors.Vector2i __XLua_Gen_Delegate2314(Codes.Elnevan.IntVectors.Vector2i a, int d);
	/// <summary>
	/// This has the same parameters as __XLua_Gen_Delegate2319 but returns bool instead of int. A
	/// method returning int cannot bind here, because value-type return types must match exactly.
	/// </summary>
	public delegate bool __XLua_Gen_Delegate2315(Codes.Elnevan.IntVectors.Vector2i lhs, Codes.Elnevan.IntVectors.Vector2i rhs);
	/// <summary>
	/// The other parameter is typed object, so a boxed or unrelated value can be passed. Any type
	/// test on it is left to the bound method.
	/// </summary>
	public delegate bool __XLua_Gen_Delegate2316(Codes.Elnevan.IntVectors.Vector2i p0, object other);
	public delegate int __XLua_Gen_Delegate2317(Codes.Elnevan.IntVectors.Vector2i p0);
	public delegate float __XLua_Gen_Delegate2318(Codes.Elnevan.IntVectors.Vector2i a, Codes.Elnevan.IntVectors.Vector2i b);
	public delegate int __XLua_Gen_Delegate2319(Codes.Elnevan.IntVectors.Vector2i lhs, Codes.Elnevan.IntVectors.Vector2i rhs);
	public delegate UnityEngine.Vector3 __XLua_Gen_Delegate232(object p0, object ac, object trans);
	/// <summary>
	/// Takes no arguments, so the bound method needs no input at all. __XLua_Gen_Delegate2354,
	/// 2360, 2377 and 2523 have the same shape.
	/// </summary>
	public delegate Codes.Elnevan.IntVectors.Vector2i __XLua_Gen_Delegate2320();
	/// <summary>
	/// This and the next three delegates convert between Unity's Vector2 or Vector3 and Vector2i in
	/// both directions. The Unity vectors are structs, so each source is passed in as a copy.
	/// </summary>
	public delegate Codes.Elnevan.IntVectors.Vector2i __XLua_Gen_Delegate2321(UnityEngine.Vector2 source);
	public delegate UnityEngine.Vector2 __XLua_Gen_Delegate2322(Codes.Elnevan.IntVectors.Vector2i source);
	public delegate Codes.Elnevan.IntVectors.Vector2i __XLua_Gen_Delegate2323(UnityEngine.Vector3 source);
	public delegate UnityEngine.Vector3 __XLua_Gen_Delegate2324(Codes.Elnevan.IntVectors.Vector2i source);
	public delegate System.Collections.Generic.List<BossStateDis.BossReliveInfo> __XLua_Gen_Delegate2325(object p0);
	/// <summary>
	/// From here through __XLua_Gen_Delegate2330, the types share the object, url, loadCompleted
	/// and param prefix. They differ only in their trailing flags, manageTag and an enum. A bound
	/// method must match its own list exactly. None of these parameters declares a default, so
	/// every flag must be passed on each call.
	/// </summary>
	public delegate object __XLua_Gen_Delegate2326(object p0, object url, object loadCompleted, object param, bool IsSaveFile);
	public delegate object __XLua_Gen_Delegate2327(object p0, object url, object loadCompleted, object param, bool isSaveFile, bool DownloadNow);
	public delegate object __XLua_Gen_Delegate2328(object p0, object url, object loadCompleted, object param, object manageTag, bool DontDestroy, bool needDecode);
	/// <summary>
	/// The sourceLoderType parameter is an enum, passed by value, so any value of that enum type is
	/// accepted without a cast.
	/// </summary>
	public delegate object __XLua_Gen_Delegate2329(object p0, object url, object loadCompleted, object param, object manageTag, bool DontDestroy, bool needDecode, GarteRel.StaticData.SourceLoderType sourceLoderType);
	public delegate void __XLua_Gen_Delegate233(object p0, object go, int left, int bottom, int right, int top);
	public delegate object __XLua_Gen_Delegate2330(object p0, object url, object loadCompleted, object param, object manageTag, bool needDecode);
	/// <summary>
	/// Playable and FrameData are Unity structs, so both arrive as copies. The next delegate has
	/// the same shape plus an object playerData.
	/// </summary>
	public delegate void __XLua_Gen_Delegate2331(object p0, UnityEngine.Playables.Playable playable, UnityEngine.Playables.FrameData info);
	public delegate void __XLua_Gen_Delegate2332(object p0, UnityEngine.Playables.Playable playable, UnityEngine.Playables.FrameData info, object playerData);
	/// <summary>
	/// PlayableGraph is passed by value, and the result is a Playable struct returned by value.
	/// </summary>
	public delegate UnityEngine.Playables.Playable __XLua_Gen_Delegate2333(object p0, UnityEngine.Playables.PlayableGraph graph, object owner);
	public delegate UnityEngine.Playables.Playable __XLua_Gen_Delegate2334(object p0, UnityEngine.Playables.PlayableGraph graph, object go, int inputCount);
	/// <summary>
	/// Takes a long, an object buffer, and index and len ints. The buffer's element type is not
	/// checked at the call, so index and len are interpreted by the bound method against whatever
	/// it receives.
	/// </summary>
	public delegate long __XLua_Gen_Delegate2335(object p0, long adler, object buf, int index, int len);
	/// <summary>
	/// A byte parameter accepts only 0 to 255. A caller holding an int must cast it explicitly, for
	/// example (byte)200.
	/// </summary>
	public delegate void __XLua_Gen_Delegate2336(object p0, byte c);
	public delegate int __XLua_Gen_Delegate2337(object p0, object strm, int level, int bits);
	public delegate int __XLua_Gen_Delegate2338(object p0, object strm, int level, int method, int windowBits, int memLevel, int strategy);
	public delegate void __XLua_Gen_Delegate2339(object p0, int bl, int bd, object tl, int tl_index, object td, int td_index, object z);
	public delegate void __XLua_Gen_Delegate234(object p0, object go, float left, float bottom, float right, float top);
	public delegate void __XLua_Gen_Delegate2340(object p0, int bl, int bd, object tl, object td, object z);
	public delegate int __XLua_Gen_Delegate2341(object p0, int bl, int bd, object tl, int tl_index, object td, int td_index, object s, object z);
	/// <summary>
	/// Has no leading object p0; its first parameter b is itself typed object. Eight of its eleven
	/// parameters are object, so only bindex, n and s are type-checked at the call.
	/// </summary>
	public delegate int __XLua_Gen_Delegate2342(object b, int bindex, int n, int s, object d, object e, object t, object m, object hp, object hn, object v);
	public delegate int __XLua_Gen_Delegate2343(object c, object bb, object tb, object hp, object z);
	public delegate int __XLua_Gen_Delegate2344(int nl, int nd, object c, object bl, object bd, object tl, object td, object hp, object z);
	public delegate void __XLua_Gen_Delegate2345(object p0, object static_tree, object extra_bits, int extra_base, int elems, int max_length);
	/// <summary>
	/// This and the next two delegates take and return the same type: long, ulong and double. The
	/// ulong form rejects negative literals at compile time, so -1 cannot be passed without a cast.
	/// </summary>
	public delegate long __XLua_Gen_Delegate2346(long literal);
	public delegate ulong __XLua_Gen_Delegate2347(ulong literal);
	public delegate double __XLua_Gen_Delegate2348(double literal);
	/// <summary>
	/// This and __XLua_Gen_Delegate2350 mirror each other: int and long swap places between number
	/// and bits, and the return type follows number's type.
	/// </summary>
	public delegate int __XLua_Gen_Delegate2349(int number, long bits);
	public delegate void __XLua_Gen_Delegate235(object p0, object go, float left, int leftOffset, float bottom, int bottomOffset, float right, int rightOffset, float top, int topOffset);
	public delegate long __XLua_Gen_Delegate2350(long number, int bits);
	public delegate char[] __XLua_Gen_Delegate2351(object byteArray);
	/// <summary>
	/// SeekOrigin selects Begin, Current or End. The long offset and long return allow stream
	/// positions beyond the int range.
	/// </summary>
	public delegate long __XLua_Gen_Delegate2352(object p0, long offset, System.IO.SeekOrigin origin);
	public delegate bool __XLua_Gen_Delegate2353(long rollid);
	public delegate System.Collections.Generic.Dictionary<int, InterMsg.InterItem> __XLua_Gen_Delegate2354();
	/// <summary>
	/// The int itemFlags and the ItemFlag enum are separate types. Combining them inside a bound
	/// method needs an explicit cast, because C# does not implicitly convert an enum to int.
	/// </summary>
	public delegate bool __XLua_Gen_Delegate2355(int itemFlags, InterMsg.InterItemDef.ItemFlag checkFlag);
	/// <summary>
	/// This and the next delegate take the same single int but return different lists, so they are
	/// not interchangeable.
	/// </summary>
	public delegate System.Collections.Generic.List<int> __XLua_Gen_Delegate2356(int type_id);
	public delegate System.Collections.Generic.List<InterMsg.InterItem> __XLua_Gen_Delegate2357(int type_id);
	public delegate InterMsg.InterSlave __XLua_Gen_Delegate2358(object slave);
	public delegate DailyTaskType __XLua_Gen_Delegate2359(int taskID);
	public delegate void __XLua_Gen_Delegate236(object p0, float left, int leftOffset, float bottom, int bottomOffset, float right, int rightOffset, float top, int topOffset);
	public delegate InterMsg.InterTask __XLua_Gen_Delegate2360();
	/// <summary>
	/// Because _bytes is out, the caller's variable need not be set before the call. The bound
	/// method must assign it on every normal return path, or it will not compile.
	/// </summary>
	public delegate void __XLua_Gen_Delegate2361(object p0, out byte[] _bytes, int length);
	public delegate string __XLua_Gen_Delegate2362(object p0, int length, object charSet);
	public delegate byte[] __XLua_Gen_Delegate2363(object _bytes, int offset, int count, bool compress);
	public delegate System.IO.Stream __XLua_Gen_Delegate2364(object data, int pos, int length);
	public delegate System.Collections.Generic.List<GodPowerEquip.StrengthenNode> __XLua_Gen_Delegate2365(object p0);
	public delegate System.Collections.Generic.List<GodPowerEquip.AttributeNode> __XLua_Gen_Delegate2366(object p0);
	public delegate System.Collections.Generic.List<GodPowerEquip.ShopBuyRecordNode> __XLua_Gen_Delegate2367(object p0);
	public delegate System.Collections.Generic.List<GodPowerEquip.S_C_GodPowerPanelData> __XLua_Gen_Delegate2368(object p0);
	public delegate System.Collections.Generic.List<GodPowerEquip.GodBossStu> __XLua_Gen_Delegate2369(object p0);
	public delegate UIDrawCall.OnRenderCallback __XLua_Gen_Delegate237(object p0);
	public delegate System.Collections.Generic.List<FriendWndMsg.MSG_S2C_FriendRecommendNode> __XLua_Gen_Delegate2370(object p0);
	/// <summary>
	/// The ChatType enum is passed by value, while msg and info are typed object.
	/// </summary>
	public delegate void __XLua_Gen_Delegate2371(object p0, object msg, object info, YIMEngine.ChatType type);
	public delegate GuildActCfgDB __XLua_Gen_Delegate2372(object p0);
	/// <summary>
	/// The result is a nested collection in which each int key maps to a List of card_fateDB. A
	/// missing key must be handled by the caller, for example with TryGetValue.
	/// </summary>
	public delegate System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<card_fateDB>> __XLua_Gen_Delegate2373(object p0);
	public delegate System.Collections.Generic.Dictionary<int, bool> __XLua_Gen_Delegate2374(object p0);
	public delegate CampWarPublicCfgDB __XLua_Gen_Delegate2375(object p0);
	public delegate country_miscDB __XLua_Gen_Delegate2376(object p0);
	public delegate System.Collections.Generic.List<int> __XLua_Gen_Delegate2377();
	/// <summary>
	/// roleId is ulong, so it cannot hold negative values. A signed long variable needs an explicit
	/// cast to be passed here.
	/// </summary>
	public delegate void __XLua_Gen_Delegate2378(object p0, ulong roleId, int office, int tp);
	public delegate UnityEngine.Vector2 __XLua_Gen_Delegate2379(object p0, float posx, float posz);
	public delegate void __XLua_Gen_Delegate238(object p0, UnityEngine.Vector4 value);
	/// <summary>
	/// Returns an IEnumerator, so the caller receives an object to step through rather than a
	/// finished value. wait_time is typed object, not a number.
	/// </summary>
	public delegate System.Collections.IEnumerator __XLua_Gen_Delegate2380(object p0, object wait_time, UnityEngine.Vector2 clickPt);
	public delegate bool __XLua_Gen_Delegate2381(object p0, int id, bool isRefineBool);
	public delegate System.Collections.Generic.Dictionary<int, Summon.S_C_UseSummonRet> __XLua_Gen_Delegate2382(object p0);
	public delegate InterMsg.InterItem __XLua_Gen_Delegate2383(object p0, long consignId);
	/// <summary>
	/// Because showCount is ref, the caller must assign it first, and any write by the bound method
	/// is seen afterwards. For example, passing 3 and having the method set 5 leaves the caller's
	/// variable at 5.
	/// </summary>
	public delegate void __XLua_Gen_Delegate2384(object p0, ref int showCount, int type);
	/// <summary>
	/// Takes only an int key, with no leading object parameter.
	/// </summary>
	public delegate setInfo __XLua_Gen_Delegate2385(int key);
	public delegate RaisePigs.S_C_UpdatePigPos __XLua_Gen_Delegate2386(object p0);
	public delegate RaisePigs.S_C_TalkWithPigPanle __XLua_Gen_Delegate2387(object p0);
	public delegate void __XLua_Gen_Delegate2388(object p0, object targetMap, float targetX, float targetY, int level, object npc_id);
	public delegate GuildActCfgDB __XLua_Gen_Delegate2389(object p0, int id);
	public delegate UIWidget.Pivot __XLua_Gen_Delegate239(object p0);
	/// <summary>
	/// From here to __XLua_Gen_Delegate2395, each type takes an object and a single key, differing
	/// only in the returned record type. That makes each a distinct type. Here the key is an object
	/// mapName rather than an int.
	/// </summary>
	public delegate GuildDomainWarCfgDB __XLua_Gen_Delegate2390(object p0, object mapName);
	public delegate GuildDomainWarPublicCfgDB __XLua_Gen_Delegate2391(object p0, int key);
	public delegate GuildSecretPlaceCfgDB __XLua_Gen_Delegate2392(object p0, int key);
	public delegate GuildRaisePigCopyDB __XLua_Gen_Delegate2393(object p0, int key);
	public delegate GuildRaisePigsPublicDB __XLua_Gen_Delegate2394(object p0, int key);
	public delegate GuildRaisePigsLevelAwardDB __XLua_Gen_Delegate2395(object p0, int key);
	public delegate System.Collections.Generic.List<RaisePigs.AttackInfoNode> __XLua_Gen_Delegate2396(object p0, object attackInfo, int sortRule);
	/// <summary>
	/// Hour, minute and second are plain ints, so the signature itself does not bound them.
	/// Negative values or a value such as 75 for minutes are accepted at the call.
	/// </summary>
	public delegate string __XLua_Gen_Delegate2397(object p0, int curHour, int curMinute, int curSecond);
	public delegate guild_wine_shop_refreshDB __XLua_Gen_Delegate2398(object p0, int id);
	public delegate GuildMiscDB __XLua_Gen_Delegate2399(object p0, int key);
	public delegate void __XLua_Gen_Delegate24(object p0, bool selected);
	public delegate void __XLua_Gen_Delegate240(object p0, UIWidget.Pivot value);
	public delegate GuildWineShopDB __XLua_Gen_Delegate2400(object p0, int level);
	public delegate guild_skillDB __XLua_Gen_Delegate2401(object p0, int skillId, int skillLv);
	public delegate buffdef_descDB __XLua_Gen_Delegate2402(object p0, int skillId);
	public delegate bufftriggerDB __XLua_Gen_Delegate2403(object p0, int skillId, int skillLv);
	/// <summary>
	/// The trailing bool curIs is required on every call, because no default is declared.
	/// </summary>
	public delegate string __XLua_Gen_Delegate2404(object p0, int skillId, int skillLv, bool curIs);
	public delegate System.Collections.Generic.List<GuildWelfareDB> __XLua_Gen_Delegate2405(object p0);
	public delegate GuildWelfareDB __XLua_Gen_Delegate2406(object p0, int key);
	public delegate BqItemData __XLua_Gen_Delegate2407(object p0, int nId);
	public delegate System.Collections.Generic.List<BqItemData> __XLua_Gen_Delegate2408(object p0, object bqDatas);
	public delegate bool __XLua_Gen_Delegate2409(object p0, object bqItem, int posId, int beadId);
	public delegate bool __XLua_Gen_Delegate241(object p0, bool visibleByAlpha, bool visibleByPanel);
	public delegate BqBeadData __XLua_Gen_Delegate2410(object p0, int bqItemId, int bqItemBeadId);
	public delegate System.Collections.Generic.List<TreasureWare.tspiritMosaic> __XLua_Gen_Delegate2411(object p0, object bqItem);
	public delegate string __XLua_Gen_Delegate2412(object p0, int buffTypeID, object desc, object curDesc, object nextDesc, bool deleteIs);
	public delegate AttrSortShow __XLua_Gen_Delegate2413(object p0, int attrId, float attrValue);
	public delegate TreasureWareCfgDB __XLua_Gen_Delegate2414(object p0, int key);
	public delegate TreasureWareLevelDB __XLua_Gen_Delegate2415(object p0, int key);
	public delegate TreasureWareStarDB __XLua_Gen_Delegate2416(object p0, int key);
	public delegate TreasureWareSpiritDB __XLua_Gen_Delegate2417(object p0, int key);
	public delegate TreasureWareFusionDB __XLua_Gen_Delegate2418(object p0, int key);
	public delegate TreasureWareSuitDB __XLua_Gen_Delegate2419(object p0, int key);
	public delegate bool __XLua_Gen_Delegate242(object p0, int frame);
	public delegate character_attributeDB __XLua_Gen_Delegate2420(object p0, int key);
	public delegate BorderBossDB __XLua_Gen_Delegate2421(object p0, int key);
	public delegate mapinfoDB __XLua_Gen_Delegate2422(object p0, object mapId);
	public delegate buff_msgDB __XLua_Gen_Delegate2423(object p0, int buffId);
	/// <summary>
	/// Returns a GameObject built or found from an object param, an index and a bool.
	/// </summary>
	public delegate UnityEngine.GameObject __XLua_Gen_Delegate2424(object p0, object param, int index, bool up);
	public delegate void __XLua_Gen_Delegate2425(object p0, object itemIdList, int typeId, object itemGrid, object rightItemPref, object dic, object view);
	public delegate void __XLua_Gen_Delegate2426(object p0, int typeId, int starLvl, object attrGrid, object rightAttrItemPref, int state);
	public delegate System.Collections.Generic.List<fashion.FashionData> __XLua_Gen_Delegate2427(object p0, object fashionData, int Id);
	/// <summary>
	/// dic is typed UtilScrollDic rather than object, so the compiler checks that argument, unlike
	/// sv.
	/// </summary>
	public delegate void __XLua_Gen_Delegate2428(object p0, object sv, UtilScrollDic dic, float delta);
	public delegate itemdefDB __XLua_Gen_Delegate2429(object p0, int itemId);
	/// <summary>
	/// Has no leading object p0; go comes first, followed by a Vector3 copy and a float.
	/// </summary>
	public delegate SpringPosition __XLua_Gen_Delegate243(object go, UnityEngine.Vector3 pos, float strength);
	public delegate string __XLua_Gen_Delegate2430(object p0, object src, object start, object end);
	public delegate SevenDayPacket.PanelInfo __XLua_Gen_Delegate2431(object p0);
	/// <summary>
	/// System.Tuple is a class with read-only Item1 and Item2. The caller reads the
	/// Dictionary&lt;int, int&gt; from Item1 and the int from Item2, and cannot replace either in
	/// place.
	/// </summary>
	public delegate System.Tuple<System.Collections.Generic.Dictionary<int, int>, int> __XLua_Gen_Delegate2432(object p0);
	public delegate bool __XLua_Gen_Delegate2433(object p0, LogicLibrary.GuideManagerLogic.GuideIdentify identify);
	public delegate void __XLua_Gen_Delegate2434(object p0, int step, object target, object clickFunc, bool needNext);
	/// <summary>
	/// The bool result comes with an out GuideTipParam. The bound method must assign param even on
	/// paths that return false, so the caller always receives a value.
	/// </summary>
	public delegate bool __XLua_Gen_Delegate2435(object p0, int step, out GuideTipParam param);
	/// <summary>
	/// seconds is a double, so fractional values such as 1.5 can be passed and turned into a
	/// DateTime.
	/// </summary>
	public delegate System.DateTime __XLua_Gen_Delegate2436(object p0, double seconds);
	public delegate System.Collections.Generic.List<protectCyHeroCfgDB> __XLua_Gen_Delegate2437(object p0);
	public delegate protectCyHeroCfgDB __XLua_Gen_Delegate2438(object p0, int key);
	public delegate bool __XLua_Gen_Delegate2439(object p0, int maxLayer, int todayMaxLayer, int sweepParam, bool needAlert);
	public delegate TweenAlpha __XLua_Gen_Delegate244(object go, float duration, float alpha, float delay);
	public delegate System.Collections.Generic.List<CommonAwardInfo> __XLua_Gen_Delegate2440(object p0, int typeId, int maxLayer, int todayMaxLayer);
	public delegate copy_common_configDB __XLua_Gen_Delegate2441(object p0, int typeId, int layer);
	public delegate System.Collections.Generic.List<CommonAwardInfo> __XLua_Gen_Delegate2442(object p0, object db, int maxLayer);
	public delegate System.Collections.Generic.List<CommonAwardInfo> __XLua_Gen_Delegate2443(object p0, int id);
	public delegate System.Collections.Generic.List<CommonAwardInfo> __XLua_Gen_Delegate2444(object p0, object award);
	public delegate void __XLua_Gen_Delegate2445(object p0, object awardGrid, object infoList, bool needDrag, object sbar);
	public delegate void __XLua_Gen_Delegate2446(object p0, object rankGrid, object rankPlayerItem, object infoList, object rankModel, object unit, bool resetZero);
	public delegate void __XLua_Gen_Delegate2447(object p0, float dragStartX, float dragEndX, object LeftToRight, object RightToLeft);
	/// <summary>
	/// The last parameter uses a nested enum type, which must be written out in full or imported
	/// for a method to bind.
	/// </summary>
	public delegate bool __XLua_Gen_Delegate2448(object p0, int skillID, int skillLevel, InterMsg.InterSkill.ESkillType skillType);
	/// <summary>
	/// Returns a nested enum from two int arguments.
	/// </summary>
	public delegate LogicLibrary.FaZhenSystemLogic.EBreakFailType __XLua_Gen_Delegate2449(object p0, int layerNum, int dbKey);
	public delegate TweenColor __XLua_Gen_Delegate245(object go, float duration, UnityEngine.Color color);
	public delegate UnityEngine.Vector2 __XLua_Gen_Delegate2450(object p0, int dbKey);
	public delegate InterMsg.InterItem __XLua_Gen_Delegate2451(object p0, int equipPos);
	public delegate InterMsg.InterItem __XLua_Gen_Delegate2452(object p0, int quality, int sub_type);
	public delegate PanelColor __XLua_Gen_Delegate2453(object p0, int petQuality);
	public delegate player_red_packetDB __XLua_Gen_Delegate2454(object p0, int redPacketId);
	public delegate red_packetDB __XLua_Gen_Delegate2455(object p0, int redPacketId);
	public delegate System.Collections.Generic.List<player_red_packetDB> __XLua_Gen_Delegate2456(object p0, int curType);
	public delegate System.Collections.Generic.List<RedPacketMainInfoData> __XLua_Gen_Delegate2457(object p0, object redPacketMainInfos);
	public delegate private_notificationDB __XLua_Gen_Delegate2458(object p0);
	public delegate Setting3DNotifyLeftItemData __XLua_Gen_Delegate2459(object p0);
	public delegate TweenFOV __XLua_Gen_Delegate246(object go, float duration, float to);
	public delegate godWeapon_refineSpiritDB __XLua_Gen_Delegate2460(object p0, int key);
	public delegate godWeapon_gossipArrayDB __XLua_Gen_Delegate2461(object p0, int key);
	public delegate godWeapon_spiritSymbolDB __XLua_Gen_Delegate2462(object p0, int key);
	public delegate godWeapon_baseDB __XLua_Gen_Delegate2463(object p0, int id);
	/// <summary>
	/// This has the same return type as __XLua_Gen_Delegate2354 but takes an object first. A
	/// parameterless method cannot bind here, and a one-argument method cannot bind there.
	/// </summary>
	public delegate System.Collections.Generic.Dictionary<int, InterMsg.InterItem> __XLua_Gen_Delegate2464(object p0);
	public delegate System.Collections.Generic.Dictionary<int, ShenBingLianLingItemData> __XLua_Gen_Delegate2465(object p0);
	public delegate ShenBingLianLingItemData __XLua_Gen_Delegate2466(object p0, int mPos);
	public delegate System.Collections.Generic.Dictionary<int, item.ExtraAttr> __XLua_Gen_Delegate2467(object p0);
	public delegate System.Collections.Generic.Dictionary<int, item.ExtraData> __XLua_Gen_Delegate2468(object p0);
	/// <summary>
	/// attrValue is an int and multile a float. Any scaling between them happens inside the bound
	/// method, not in the signature.
	/// </summary>
	public delegate string __XLua_Gen_Delegate2469(object p0, int attrValue, int decimalPlaces, float multile);
	public delegate TweenFill __XLua_Gen_Delegate247(object go, float duration, float fill);
	public delegate System.Collections.Generic.List<string> __XLua_Gen_Delegate2470(object p0, int guaZhenLv);
	public delegate ShenBingGwUpPanelItemData __XLua_Gen_Delegate2471(object p0, int typeId);
	public delegate System.Collections.Generic.List<ShenBingLlingItemTipAttrData> __XLua_Gen_Delegate2472(object p0, object itemData, bool sortIs);
	/// <summary>
	/// This and the next delegate both use LogicLibrary.ShopType: one takes it as a parameter, the
	/// other returns it for a shopId.
	/// </summary>
	public delegate bool __XLua_Gen_Delegate2473(object p0, int shopId, LogicLibrary.ShopType shopType);
	public delegate LogicLibrary.ShopType __XLua_Gen_Delegate2474(object p0, int shopId);
	public delegate FusionSystemDB __XLua_Gen_Delegate2475(object p0, int id);
	public delegate GroupProto.ReqTeamTip __XLua_Gen_Delegate2476(object p0);
	public delegate System.Collections.Generic.List<resource_recoverDB> __XLua_Gen_Delegate2477(object p0);
	public delegate resource_recoverDB __XLua_Gen_Delegate2478(object p0, int key);
	public delegate refineSpirit_publicDB __XLua_Gen_Delegate2479(object p0, int key);
	public delegate TweenHeight __XLua_Gen_Delegate248(object widget, float duration, int height);
	public delegate GossipArrayDB __XLua_Gen_Delegate2480(object p0, int key);
	public delegate SpiritSymbolDB __XLua_Gen_Delegate2481(object p0, int key);
	public delegate System.Collections.Generic.Dictionary<int, LianLingItemData> __XLua_Gen_Delegate2482(object p0);
	public delegate LianLingItemData __XLua_Gen_Delegate2483(object p0, int mPos);
	public delegate GwUpPanelItemData __XLua_Gen_Delegate2484(object p0, int typeId);
	public delegate WingWashSpirit.singWashleSpiritNode __XLua_Gen_Delegate2485(object p0, int id);
	/// <summary>
	/// This has the same parameters as __XLua_Gen_Delegate2487 but returns int instead of string.
	/// attrValue is a long, so values above int.MaxValue fit as arguments.
	/// </summary>
	public delegate int __XLua_Gen_Delegate2486(object p0, int id, int attrId, long attrValue);
	public delegate string __XLua_Gen_Delegate2487(object p0, int id, int attrId, long attrValue);
	public delegate washSpiritDB __XLua_Gen_Delegate2488(object p0, int id);
	public delegate System.Collections.Generic.List<XiaKeData> __XLua_Gen_Delegate2489(object p0, object xiaKeDatas);
	public delegate void __XLua_Gen_Delegate249(object p0, object widget, int bufferOffset, object verts, object uvs, object cols);
	public delegate System.Collections.Generic.List<hero.AttrNode> __XLua_Gen_Delegate2490(object p0, object attrs);
	public delegate LogicLibrary.SaveOperateHeroData __XLua_Gen_Delegate2491(object p0, int heroId, int operateType);
	public delegate void __XLua_Gen_Delegate2492(object p0, object item, float duration, UnityEngine.Vector3 endPos);
	public delegate System.Collections.Generic.List<BecomeStrong_infoDB> __XLua_Gen_Delegate2493(object p0, int pageType);
	public delegate ChangeStronger.S_C_SendChangeStrongerButton __XLua_Gen_Delegate2494(object p0);
	public delegate UnityEngine.Vector3 __XLua_Gen_Delegate2495(object p0, int index);
	public delegate void __XLua_Gen_Delegate2496(object p0, int _width, int _height, UnityEngine.Vector3 localPos);
	public delegate FuBenDisplayInfo.VecLeftTipsInfo __XLua_Gen_Delegate2497(object p0);
	public delegate FuBenDisplayInfo.RankInfos __XLua_Gen_Delegate2498(object p0);
	public delegate UISprite __XLua_Gen_Delegate2499(object p0, object obj, object widget);
	public delegate string __XLua_Gen_Delegate25(object p0);
	public delegate float __XLua_Gen_Delegate250(object p0, float value, float baseMax, float limitMax);
	public delegate JYLItem __XLua_Gen_Delegate2500(object p0);
	/// <summary>
	/// This has the same six parameters as __XLua_Gen_Delegate2502: one returns a List of items,
	/// the other an int. alreadyAddList is typed object, so its element type is not checked at the
	/// call.
	/// </summary>
	public delegate System.Collections.Generic.List<InterMsg.InterItem> __XLua_Gen_Delegate2501(object p0, int phase, int quality, int star, bool isJobLimit, object alreadyAddList);
	public delegate int __XLua_Gen_Delegate2502(object p0, int phase, int quality, int star, bool isJobLimit, object alreadyAddList);
	/// <summary>
	/// sceneTempID is uint, so negative values need an explicit cast.
	/// </summary>
	public delegate void __XLua_Gen_Delegate2503(object p0, uint sceneTempID, object ig, object npcConfig);
	public delegate System.Collections.Generic.List<friendDetail> __XLua_Gen_Delegate2504(object p0, object players);
	public delegate friendDetail __XLua_Gen_Delegate2505(object p0, object playerInfo);
	/// <summary>
	/// This and __XLua_Gen_Delegate2507 form a read and write pair for a RankingType. One returns
	/// it from p0; the other takes p0 and a value and returns nothing.
	/// </summary>
	public delegate RankingType __XLua_Gen_Delegate2506(object p0);
	public delegate void __XLua_Gen_Delegate2507(object p0, RankingType value);
	public delegate TaskData __XLua_Gen_Delegate2508(object p0);
	public delegate System.Collections.Generic.Dictionary<int, string> __XLua_Gen_Delegate2509(object p0);
	public delegate UnityEngine.Vector3 __XLua_Gen_Delegate251(object verts, int firstVert, int length);
	/// <summary>
	/// easeType is an enum from the DG.Tweening namespace, and toPos is a Vector3 copy. The
	/// IEnumerator return has the same stepping shape as __XLua_Gen_Delegate2380.
	/// </summary>
	public delegate System.Collections.IEnumerator __XLua_Gen_Delegate2510(object p0, object icon, int frame, UnityEngine.Vector3 toPos, DG.Tweening.Ease easeType, bool show);
	public delegate System.Collections.IEnumerator __XLua_Gen_Delegate2511(object p0, float time, bool show);
	public delegate System.Collections.IEnumerator __XLua_Gen_Delegate2512(object p0, int page, float waittime);
	public delegate UnityEngine.DepthTextureMode __XLua_Gen_Delegate2513(object p0);
	public delegate UnityEngine.Rendering.CameraEvent __XLua_Gen_Delegate2514(object p0);
	public delegate UnityEngine.Mesh __XLua_Gen_Delegate2515(object p0);
	/// <summary>
	/// Takes a Vector3 copy with float min and max. The signature does not require min to be at
	/// most max.
	/// </summary>
	public delegate UnityEngine.Vector3 __XLua_Gen_Delegate2516(UnityEngine.Vector3 v, float min, float max);
	public delegate UnityEngine.Vector3 __XLua_Gen_Delegate2517(UnityEngine.Color lift);
	/// <summary>
	/// All three out Vector3 values must be assigned by the bound method before it returns
	/// normally. The three Color inputs are structs passed as copies.
	/// </summary>
	public delegate void __XLua_Gen_Delegate2518(UnityEngine.Color lift, UnityEngine.Color gamma, UnityEngine.Color gain, out UnityEngine.Vector3 outLift, out UnityEngine.Vector3 outGamma, out UnityEngine.Vector3 outGain);
	public delegate UnityEngine.Texture __XLua_Gen_Delegate2519(object p0, object source, object uberMaterial);
	public delegate TweenOrthoSize __XLua_Gen_Delegate252(object go, float duration, float to);
	/// <summary>
	/// Because settings is ref, the caller must pass an assigned variable, and any change made
	/// through it is visible after the call. The two RenderTargetIdentifier values are structs
	/// passed by value.
	/// </summary>
	public delegate void __XLua_Gen_Delegate2520(object p0, object context, object cb, ref UnityEngine.PostProcessing.MotionBlurModel.Settings settings, UnityEngine.Rendering.RenderTargetIdentifier source, UnityEngine.Rendering.RenderTargetIdentifier destination, object material);
	public delegate void __XLua_Gen_Delegate2521(object p0, object cb, UnityEngine.Rendering.RenderTargetIdentifier source, int width, int height, object material);
	public delegate void __XLua_Gen_Delegate2522(object p0, object cb, float strength, UnityEngine.Rendering.RenderTargetIdentifier source, UnityEngine.Rendering.RenderTargetIdentifier destination, object material);
	/// <summary>
	/// Takes no arguments and returns a RenderTextureFormat enum value.
	/// </summary>
	public delegate UnityEngine.RenderTextureFormat __XLua_Gen_Delegate2523();
	/// <summary>
	/// This and the next delegate read nested filter types of MotionBlurComponent from an object
	/// p0.
	/// </summary>
	public delegate UnityEngine.PostProcessing.MotionBlurComponent.ReconstructionFilter __XLua_Gen_Delegate2524(object p0);
	public delegate UnityEngine.PostProcessing.MotionBlurComponent.FrameBlendingFilter __XLua_Gen_Delegate2525(object p0);
	/// <summary>
	/// Returns a Matrix4x4 struct by value. offset is a Vector2 copy, so the caller's vector is
	/// never changed.
	/// </summary>
	public delegate UnityEngine.Matrix4x4 __XLua_Gen_Delegate2526(object p0, UnityEngine.Vector2 offset);
}
