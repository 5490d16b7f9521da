/*
 * Declares a flat set of delegate types in the XLua namespace. Each one fixes a single call
 * signature: its parameter types, any ref or out modifiers, and its return type. A delegate
 * declaration never has a body, so all behaviour comes from whichever method is bound to an
 * instance. Most take one object p0 and return either a single value or a
 * System.Collections.Generic.List of one element type, and five pairs set a getter shape beside a
 * void setter shape over the same value type. The declarations share no state and need no call
 * order. They are ordered by name compared as text, so __XLua_Gen_Delegate18 sits between 1799 and
 * 180 rather than in numeric order.
 */
using System.Collections.Generic;
using System;
using XLua;

namespace XLua
{
    /// <summary>
    /// This and the next four declarations all return YIMEngine.JsonData and differ only in the
    /// type of data: bool, double, int, long or object. A method binds only to the form whose
    /// parameter type it matches exactly. At a call site, a float argument converts implicitly to
    /// the double form but not to the int form.
    /// </summary>
    public delegate YIMEngine.JsonData __XLua_Gen_Delegate1795(bool data);
    public delegate YIMEngine.JsonData __XLua_Gen_Delegate1796(double data);
    public delegate YIMEngine.JsonData __XLua_Gen_Delegate1797(int data);
    public delegate YIMEngine.JsonData __XLua_Gen_Delegate1798(long data);
    /// <summary>
    /// The object form accepts any argument. A reference passes as is, a value type such as an int
    /// is boxed on the way in, and null is a legal argument whose outcome rests entirely on the
    /// bound method.
    /// </summary>
    public delegate YIMEngine.JsonData __XLua_Gen_Delegate1799(object data);
    /// <summary>
    /// Returns void, so any effect must come through what the bound method changes. position and
    /// direction are UnityEngine.Vector3 structs passed by value, so writes to them inside the
    /// target never reach the caller.
    /// </summary>
    public delegate void __XLua_Gen_Delegate18(WaypointCircuit.RoutePoint p0, UnityEngine.Vector3 position, UnityEngine.Vector3 direction);
    /// <summary>
    /// trans is typed object, so the compiler checks nothing about it. Only the bound method can
    /// detect a wrong runtime type. layer is a plain int with no range enforced by the signature.
    /// </summary>
    public delegate UIPanel __XLua_Gen_Delegate180(object trans, bool advanced3D, int layer);
    /// <summary>
    /// Together with the next declaration this forms a read/write pair over YIMEngine.JsonType. One
    /// returns a value for p0, and the other takes p0 plus a new value and returns nothing.
    /// </summary>
    public delegate YIMEngine.JsonType __XLua_Gen_Delegate1800(object p0);
    public delegate void __XLua_Gen_Delegate1801(object p0, YIMEngine.JsonType type);
    /// <summary>
    /// Both inputs are object, so a factory or reader of the wrong runtime type passes the compiler
    /// and can only be caught inside the bound method.
    /// </summary>
    public delegate YIMEngine.IJsonWrapper __XLua_Gen_Delegate1802(object factory, object reader);
    public delegate YIMEngine.JsonToken __XLua_Gen_Delegate1803(object p0);
    /// <summary>
    /// Five of the six values are uint. In the default unchecked context uint arithmetic wraps
    /// modulo 2^32, so 4294967295 + 1 yields 0. p is a signed int, so mixing it with uint operands
    /// promotes the expression to long unless it is cast.
    /// </summary>
    public delegate uint __XLua_Gen_Delegate1804(uint sum, uint y, uint z, int p, uint e, object k);
    /// <summary>
    /// The returned byte[] is a reference. A caller that writes into it changes the array the bound
    /// method handed back, and the signature does not rule out a null return.
    /// </summary>
    public delegate byte[] __XLua_Gen_Delegate1805(object data, object key);
    public delegate uint[] __XLua_Gen_Delegate1806(object v, object k);
    /// <summary>
    /// This and the next declaration share the parameter list (object data, bool includeLength) and
    /// differ only in returning uint[] or byte[]. There is no array conversion between those
    /// element types, so a method returning byte[] cannot bind to this uint[] form.
    /// </summary>
    public delegate uint[] __XLua_Gen_Delegate1807(object data, bool includeLength);
    public delegate byte[] __XLua_Gen_Delegate1808(object data, bool includeLength);
    /// <summary>
    /// p2 is ref, so the caller must pass a definitely assigned int and sees any value the target
    /// stores there. p3 and csfunc are out, so the caller need not set them, but any C# method
    /// bound here must assign both before it returns normally. luafunc is plain object while csfunc
    /// is a typed System.Action, so only csfunc is checked by the compiler.
    /// </summary>
    public delegate double __XLua_Gen_Delegate1809(object p0, Tutorial.Param1 p1, ref int p2, out string p3, object luafunc, out System.Action csfunc);
    public delegate UISprite __XLua_Gen_Delegate181(object go, object atlas, object spriteName, int depth);
    public delegate Tutorial.DerivedClass __XLua_Gen_Delegate1810(object a, object b);
    /// <summary>
    /// strs is an array reference. Element writes made by the bound method are visible to the
    /// caller afterward, and null is an acceptable argument as far as the signature goes.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1811(object p0, int a, string[] strs);
    /// <summary>
    /// C# does not range-check enums, so any int cast to Tutorial.TestEnum can be passed in or
    /// returned, including values that no enum member names.
    /// </summary>
    public delegate Tutorial.TestEnum __XLua_Gen_Delegate1812(object p0, Tutorial.TestEnum e);
    /// <summary>
    /// Takes a signed long and returns an unsigned ulong. If a bound method converts n with a plain
    /// unchecked cast, -1 becomes 18446744073709551615 rather than failing.
    /// </summary>
    public delegate ulong __XLua_Gen_Delegate1813(object p0, long n);
    public delegate Tutorial.ICalc __XLua_Gen_Delegate1814(object p0);
    /// <summary>
    /// createIfMissing only carries a flag. Whether a null return is possible when it is false is
    /// decided by the bound method, not by this declaration.
    /// </summary>
    public delegate ProtoBuf.IExtension __XLua_Gen_Delegate1815(object p0, bool createIfMissing);
    public delegate System.Collections.Generic.List<bool> __XLua_Gen_Delegate1816(object p0);
    public delegate QuanMinDaTiSpace.RightNum __XLua_Gen_Delegate1817(object p0);
    /// <summary>
    /// A List return is a mutable reference. Add, Remove or Clear by the caller change the very
    /// list object the bound method returned, and the list may be empty or null.
    /// </summary>
    public delegate System.Collections.Generic.List<QuanMinDaTiSpace.EverydayAward> __XLua_Gen_Delegate1818(object p0);
    public delegate System.Collections.Generic.List<QuanMinDaTiSpace.SundayAward> __XLua_Gen_Delegate1819(object p0);
    /// <summary>
    /// A UnityEngine.Vector3 struct goes in and one comes out, both by value, so the caller's
    /// vector is unchanged no matter what the target does to its copy.
    /// </summary>
    public delegate UnityEngine.Vector3 __XLua_Gen_Delegate182(UnityEngine.Vector3 v);
    /// <summary>
    /// If a bound method shifts a long by iShiftBits directly, C# masks the count to its low six
    /// bits, so 64 acts as 0 and 65 as 1. A right shift on long also copies the sign bit, so -8
    /// &gt;&gt; 1 yields -4.
    /// </summary>
    public delegate long __XLua_Gen_Delegate1820(long lValue, long iShiftBits);
    public delegate long __XLua_Gen_Delegate1821(long x, long y, long z);
    /// <summary>
    /// Only a is ref, so it is the single channel back to the caller. b, c, d, x, s and ac arrive
    /// as copies, and writes to them inside the target are lost. a must be assigned before the
    /// call.
    /// </summary>
    public delegate void __XLua_Gen_Delegate1822(ref long a, long b, long c, long d, long x, long s, long ac);
    /// <summary>
    /// sMessage is typed object, so any argument compiles. The result is a long[] that may be empty
    /// or null, as the signature allows either.
    /// </summary>
    public delegate long[] __XLua_Gen_Delegate1823(object sMessage);
    public delegate System.Collections.Generic.List<Npc.Button> __XLua_Gen_Delegate1824(object p0);
    public delegate DeadHelpSysSpace.HelpPlayerData __XLua_Gen_Delegate1825(object p0);
    public delegate System.Collections.Generic.List<tehui.AwardInfo> __XLua_Gen_Delegate1826(object p0);
    public delegate System.Collections.Generic.List<spiritPet.SpiritPetInfo> __XLua_Gen_Delegate1827(object p0);
    public delegate System.Collections.Generic.List<spiritPet.buffInfo> __XLua_Gen_Delegate1828(object p0);
    public delegate System.Collections.Generic.List<spiritPet.singleSpStar> __XLua_Gen_Delegate1829(object p0);
    /// <summary>
    /// Both flags are independent bools passed by value, and the void return means any result lives
    /// in state the bound method changes.
    /// </summary>
    public delegate void __XLua_Gen_Delegate183(object cam, object t, bool considerInactive, bool considerChildren);
    public delegate spiritPet.singleSpStar __XLua_Gen_Delegate1830(object p0);
    public delegate System.Collections.Generic.List<shopsystem.itemInfo> __XLua_Gen_Delegate1831(object p0);
    public delegate shopsystem.shopInfo __XLua_Gen_Delegate1832(object p0);
    public delegate System.Collections.Generic.List<shopsystem.pShopItemNode> __XLua_Gen_Delegate1833(object p0);
    public delegate System.Collections.Generic.List<qrhl.OneStateInfo> __XLua_Gen_Delegate1834(object p0);
    public delegate System.Collections.Generic.List<calbevo.AwardDisInfo> __XLua_Gen_Delegate1835(object p0);
    public delegate System.Collections.Generic.List<calbevo.AwardInfo> __XLua_Gen_Delegate1836(object p0);
    public delegate System.Collections.Generic.List<item.ParamKeyValue> __XLua_Gen_Delegate1837(object p0);
    public delegate System.Collections.Generic.List<item.ParamInfo> __XLua_Gen_Delegate1838(object p0);
    public delegate System.Collections.Generic.List<item.AttrKeyValue> __XLua_Gen_Delegate1839(object p0);
    public delegate void __XLua_Gen_Delegate184(object cam, object transform, object content, UnityEngine.Vector3 pos, bool considerInactive);
    public delegate System.Collections.Generic.List<item.AttrInfo> __XLua_Gen_Delegate1840(object p0);
    public delegate item.BaseData __XLua_Gen_Delegate1841(object p0);
    public delegate item.StrongData __XLua_Gen_Delegate1842(object p0);
    public delegate item.WashPrayData __XLua_Gen_Delegate1843(object p0);
    public delegate item.RefineData __XLua_Gen_Delegate1844(object p0);
    public delegate item.PurifyData __XLua_Gen_Delegate1845(object p0);
    public delegate item.ExtraData __XLua_Gen_Delegate1846(object p0);
    public delegate item.ExtraAttr __XLua_Gen_Delegate1847(object p0);
    public delegate System.Collections.Generic.List<item.SingleItemData> __XLua_Gen_Delegate1848(object p0);
    public delegate System.Collections.Generic.List<hero.AttrNode> __XLua_Gen_Delegate1849(object p0);
    /// <summary>
    /// This repeats the preceding shape with an added out UnityEngine.Bounds before the flag. A
    /// bound C# method must assign bounds before returning, and it cannot read the caller's earlier
    /// value through that parameter.
    /// </summary>
    public delegate void __XLua_Gen_Delegate185(object cam, object transform, object content, UnityEngine.Vector3 pos, out UnityEngine.Bounds bounds, bool considerInactive);
    public delegate System.Collections.Generic.List<hero.HeroDataNode> __XLua_Gen_Delegate1850(object p0);
    public delegate System.Collections.Generic.List<hero.InfluenceDataNode> __XLua_Gen_Delegate1851(object p0);
    public delegate System.Collections.Generic.List<hero.RecruitPanelNode> __XLua_Gen_Delegate1852(object p0);
    public delegate System.Collections.Generic.List<hero.RecruitResultNode> __XLua_Gen_Delegate1853(object p0);
    public delegate System.Collections.Generic.List<guildpack.AttributeNote> __XLua_Gen_Delegate1854(object p0);
    public delegate guildpack.AttributeNote __XLua_Gen_Delegate1855(object p0);
    public delegate System.Collections.Generic.List<guildpack.ItemSet> __XLua_Gen_Delegate1856(object p0);
    public delegate CommonSpace.PlayerFacadeInfo __XLua_Gen_Delegate1857(object p0);
    public delegate System.Collections.Generic.List<guildpack.InteriorNode> __XLua_Gen_Delegate1858(object p0);
    public delegate guildpack.InteriorNode __XLua_Gen_Delegate1859(object p0);
    /// <summary>
    /// fileName is typed object rather than string, so the compiler accepts non-string arguments
    /// and the bound method alone decides how they are handled.
    /// </summary>
    public delegate byte[] __XLua_Gen_Delegate186(object fileName);
    public delegate System.Collections.Generic.List<guildpack.InviteJoinGuildNode> __XLua_Gen_Delegate1860(object p0);
    public delegate System.Collections.Generic.List<godhoodsystem.posInfo> __XLua_Gen_Delegate1861(object p0);
    public delegate System.Collections.Generic.List<godhoodsystem.lockInfo> __XLua_Gen_Delegate1862(object p0);
    public delegate System.Collections.Generic.List<genius.GeniusNode> __XLua_Gen_Delegate1863(object p0);
    public delegate genius.GeniusNode __XLua_Gen_Delegate1864(object p0);
    public delegate System.Collections.Generic.List<funcsystem.singleAttribe> __XLua_Gen_Delegate1865(object p0);
    public delegate System.Collections.Generic.List<funcsystem.S_C_SystemSkill> __XLua_Gen_Delegate1866(object p0);
    public delegate funcsystem.SoulData __XLua_Gen_Delegate1867(object p0);
    public delegate System.Collections.Generic.List<funcsystem.SoulDiscountNode> __XLua_Gen_Delegate1868(object p0);
    public delegate System.Collections.Generic.List<fashion.FashionData> __XLua_Gen_Delegate1869(object p0);
    /// <summary>
    /// UnityEngine.Color is a struct passed and returned by value, so the argument the caller holds
    /// is never modified.
    /// </summary>
    public delegate UnityEngine.Color __XLua_Gen_Delegate187(UnityEngine.Color c);
    public delegate fashion.FashionData __XLua_Gen_Delegate1870(object p0);
    public delegate System.Collections.Generic.List<fashion.RedPointData> __XLua_Gen_Delegate1871(object p0);
    public delegate System.Collections.Generic.List<fashion.AttrData> __XLua_Gen_Delegate1872(object p0);
    public delegate System.Collections.Generic.List<fashion.FashionInfo> __XLua_Gen_Delegate1873(object p0);
    public delegate System.Collections.Generic.List<fashion.SuitActNumData> __XLua_Gen_Delegate1874(object p0);
    public delegate System.Collections.Generic.List<fashion.ResFashionNode> __XLua_Gen_Delegate1875(object p0);
    public delegate System.Collections.Generic.List<djlb.OneLevelStateInfo> __XLua_Gen_Delegate1876(object p0);
    public delegate System.Collections.Generic.List<dbcz.OneRechargeStateInfo> __XLua_Gen_Delegate1877(object p0);
    public delegate System.Collections.Generic.List<CommonSpace.ItemNode> __XLua_Gen_Delegate1878(object p0);
    public delegate copy_checkpoint.Params __XLua_Gen_Delegate1879(object p0);
    /// <summary>
    /// This and the three later array-returning forms start from object cam and add float depth,
    /// object relativeTo, or both. A caller picks the delegate type that matches which of the two
    /// extra values it supplies.
    /// </summary>
    public delegate UnityEngine.Vector3[] __XLua_Gen_Delegate188(object cam);
    public delegate System.Collections.Generic.List<copy_checkpoint.StarAward> __XLua_Gen_Delegate1880(object p0);
    public delegate System.Collections.Generic.List<copy_checkpoint.CheckpointInfo> __XLua_Gen_Delegate1881(object p0);
    public delegate System.Collections.Generic.List<copy_checkpoint.SweepNode> __XLua_Gen_Delegate1882(object p0);
    public delegate System.Collections.Generic.List<copy.RankRoleInfo> __XLua_Gen_Delegate1883(object p0);
    /// <summary>
    /// Together with the next declaration this is a read/write pair over copy.MateState: one
    /// returns a value for p0, the other takes p0 and a replacement value and returns void.
    /// </summary>
    public delegate copy.MateState __XLua_Gen_Delegate1884(object p0);
    public delegate void __XLua_Gen_Delegate1885(object p0, copy.MateState value);
    public delegate System.Collections.Generic.List<clfb.CopyInfo> __XLua_Gen_Delegate1886(object p0);
    public delegate System.Collections.Generic.List<long> __XLua_Gen_Delegate1887(object p0);
    /// <summary>
    /// A List&lt;byte[]&gt; stores references to arrays, so an element can be null even when the
    /// list itself is not. Writing into an element array also changes it for every holder of that
    /// list.
    /// </summary>
    public delegate System.Collections.Generic.List<byte[]> __XLua_Gen_Delegate1888(object p0);
    public delegate System.Collections.Generic.List<chart.SingleChartData> __XLua_Gen_Delegate1889(object p0);
    public delegate UnityEngine.Vector3[] __XLua_Gen_Delegate189(object cam, float depth);
    public delegate System.Collections.Generic.List<alchemy.ScheduleStruct> __XLua_Gen_Delegate1890(object p0);
    public delegate System.Collections.Generic.List<alchemy.SingleElixirInfo> __XLua_Gen_Delegate1891(object p0);
    public delegate System.Collections.Generic.List<WorldBoss.sWorldBossInfo> __XLua_Gen_Delegate1892(object p0);
    public delegate System.Collections.Generic.List<WingWashSpirit.sAttribute> __XLua_Gen_Delegate1893(object p0);
    public delegate System.Collections.Generic.List<WingWashSpirit.singWashleSpiritNode> __XLua_Gen_Delegate1894(object p0);
    public delegate Wing.clickResult __XLua_Gen_Delegate1895(object p0);
    public delegate System.Collections.Generic.List<Wing.expData> __XLua_Gen_Delegate1896(object p0);
    public delegate System.Collections.Generic.List<Wing.gossipArrayData> __XLua_Gen_Delegate1897(object p0);
    public delegate Wing.gossipArrayData __XLua_Gen_Delegate1898(object p0);
    public delegate System.Collections.Generic.List<Wing.sAttribute> __XLua_Gen_Delegate1899(object p0);
    public delegate float __XLua_Gen_Delegate19(object p0);
    public delegate UnityEngine.Vector3[] __XLua_Gen_Delegate190(object cam, object relativeTo);
    public delegate System.Collections.Generic.List<WeekSignSpace.SignState> __XLua_Gen_Delegate1900(object p0);
    public delegate WeekSignSpace.RemedySignDiamond __XLua_Gen_Delegate1901(object p0);
    public delegate System.Collections.Generic.List<WeddingParty.LeftRankInfo> __XLua_Gen_Delegate1902(object p0);
    public delegate System.Collections.Generic.List<WeddingParty.WalkAwardState> __XLua_Gen_Delegate1903(object p0);
    public delegate System.Collections.Generic.List<Vipwindow.LevelAwardState> __XLua_Gen_Delegate1904(object p0);
    public delegate Vipwindow.LevelAwardState __XLua_Gen_Delegate1905(object p0);
    public delegate System.Collections.Generic.List<Vipwindow.LoginVipState> __XLua_Gen_Delegate1906(object p0);
    public delegate System.Collections.Generic.List<UpLevelTurntable.LottryRecord> __XLua_Gen_Delegate1907(object p0);
    public delegate System.Collections.Generic.List<Treasure.ConsumeInfo> __XLua_Gen_Delegate1908(object p0);
    public delegate System.Collections.Generic.List<Treasure.ItemInfo> __XLua_Gen_Delegate1909(object p0);
    public delegate UnityEngine.Vector3[] __XLua_Gen_Delegate191(object cam, float depth, object relativeTo);
    public delegate System.Collections.Generic.List<Treasure.Recode> __XLua_Gen_Delegate1910(object p0);
    public delegate System.Collections.Generic.List<TreasureWare.sAttribute> __XLua_Gen_Delegate1911(object p0);
    public delegate System.Collections.Generic.List<TreasureWare.tspiritMosaic> __XLua_Gen_Delegate1912(object p0);
    public delegate System.Collections.Generic.List<TreasureWare.TreasureWareInfo> __XLua_Gen_Delegate1913(object p0);
    public delegate TreasureWare.TreasureWareInfo __XLua_Gen_Delegate1914(object p0);
    public delegate System.Collections.Generic.List<TreasureHunt.ServerRecord> __XLua_Gen_Delegate1915(object p0);
    public delegate System.Collections.Generic.List<TitleSystem.titleInfo> __XLua_Gen_Delegate1916(object p0);
    public delegate System.Collections.Generic.List<TitleSystem.labelRedPointInfo> __XLua_Gen_Delegate1917(object p0);
    public delegate System.Collections.Generic.List<TipsPanelSpace.TipsPanelButton> __XLua_Gen_Delegate1918(object p0);
    public delegate System.Collections.Generic.List<TeamPickUp.sPickItemInfo> __XLua_Gen_Delegate1919(object p0);
    /// <summary>
    /// Returns a string from two object inputs. Since both are untyped, no combination of argument
    /// types is rejected at compile time.
    /// </summary>
    public delegate string __XLua_Gen_Delegate192(object obj, object method);
    public delegate System.Collections.Generic.List<TaskRunBusiness.ExtraAwardInfo> __XLua_Gen_Delegate1920(object p0);
    public delegate System.Collections.Generic.List<TaskInfo.ItemInfo> __XLua_Gen_Delegate1921(object p0);
    public delegate System.Collections.Generic.List<TaskInfo.Taskfuncinfo> __XLua_Gen_Delegate1922(object p0);
    public delegate System.Collections.Generic.List<TaskInfo.SystemOpenTask> __XLua_Gen_Delegate1923(object p0);
    public delegate System.Collections.Generic.List<TaskInfo.SystemOpenTaskState> __XLua_Gen_Delegate1924(object p0);
    public delegate System.Collections.Generic.List<TaskInfo.TaskInfo> __XLua_Gen_Delegate1925(object p0);
    public delegate System.Collections.Generic.List<TaskGuideDone.GuideState> __XLua_Gen_Delegate1926(object p0);
    public delegate System.Collections.Generic.List<SupremeBoss.SupremeBossInfo> __XLua_Gen_Delegate1927(object p0);
    public delegate SupremeBoss.SupremeBossInfo __XLua_Gen_Delegate1928(object p0);
    public delegate System.Collections.Generic.List<Summon.SummonCountDown> __XLua_Gen_Delegate1929(object p0);
    /// <summary>
    /// Takes no arguments, so whatever UnityEngine.Vector2 it returns comes from state the bound
    /// method reaches on its own, such as a captured target instance.
    /// </summary>
    public delegate UnityEngine.Vector2 __XLua_Gen_Delegate193();
    public delegate Summon.SummonCountDown __XLua_Gen_Delegate1930(object p0);
    public delegate System.Collections.Generic.List<StoneInlay.sStoneInlayStoneInfo> __XLua_Gen_Delegate1931(object p0);
    public delegate System.Collections.Generic.List<StoneInlay.sStoneInlayEquipInfo> __XLua_Gen_Delegate1932(object p0);
    public delegate System.Collections.Generic.List<StoneInlay.sStoneInlayAutoFusionInfo> __XLua_Gen_Delegate1933(object p0);
    public delegate System.Collections.Generic.List<SpiritEquip.singleAttribe> __XLua_Gen_Delegate1934(object p0);
    public delegate System.Collections.Generic.List<SpiritEquip.singleHoleInfo> __XLua_Gen_Delegate1935(object p0);
    public delegate System.Collections.Generic.List<SlaveSoulSkill.SkillData> __XLua_Gen_Delegate1936(object p0);
    public delegate Slave.sSlaveExtraData __XLua_Gen_Delegate1937(object p0);
    public delegate System.Collections.Generic.List<Slave.sSlaveSkillInfo> __XLua_Gen_Delegate1938(object p0);
    public delegate System.Collections.Generic.List<Slave.sSlaveAttrInfo> __XLua_Gen_Delegate1939(object p0);
    /// <summary>
    /// UnityEngine.KeyCode is an enum, so as with any C# enum an unnamed integer value cast to it
    /// still type-checks.
    /// </summary>
    public delegate string __XLua_Gen_Delegate194(UnityEngine.KeyCode key);
    public delegate System.Collections.Generic.List<Slave.sSlaveInfo> __XLua_Gen_Delegate1940(object p0);
    public delegate System.Collections.Generic.List<Slave.FetterStarNode> __XLua_Gen_Delegate1941(object p0);
    public delegate System.Collections.Generic.List<Slave.FetterRedPoint> __XLua_Gen_Delegate1942(object p0);
    public delegate Slave.FetterStarNode __XLua_Gen_Delegate1943(object p0);
    public delegate System.Collections.Generic.List<Slave.FormationData> __XLua_Gen_Delegate1944(object p0);
    public delegate System.Collections.Generic.List<Slave.SlaveBelongFomation> __XLua_Gen_Delegate1945(object p0);
    public delegate System.Collections.Generic.List<Skillupgrade.SkillCell> __XLua_Gen_Delegate1946(object p0);
    public delegate System.Collections.Generic.List<Shenqi.StrongStruct> __XLua_Gen_Delegate1947(object p0);
    public delegate System.Collections.Generic.List<Shenqi.InscriptionPosStruce> __XLua_Gen_Delegate1948(object p0);
    public delegate System.Collections.Generic.List<Shenqi.InscriptionStruct> __XLua_Gen_Delegate1949(object p0);
    public delegate UnityEngine.Component __XLua_Gen_Delegate195(object p0);
    public delegate Shenqi.InscriptionStruct __XLua_Gen_Delegate1950(object p0);
    public delegate System.Collections.Generic.List<Shenqi.BoxHoleStuct> __XLua_Gen_Delegate1951(object p0);
    public delegate System.Collections.Generic.List<Shenqi.SkillStruct> __XLua_Gen_Delegate1952(object p0);
    public delegate System.Collections.Generic.List<Shenqi.BoxStruct> __XLua_Gen_Delegate1953(object p0);
    public delegate SevenDayPacket.ButtonState __XLua_Gen_Delegate1954(object p0);
    public delegate System.Collections.Generic.List<SelfCommonBoss.BossInfoStu> __XLua_Gen_Delegate1955(object p0);
    public delegate System.Collections.Generic.List<SecretBoss.sSecretBossInfo> __XLua_Gen_Delegate1956(object p0);
    public delegate SecretBoss.sSecretBossInfo __XLua_Gen_Delegate1957(object p0);
    public delegate System.Collections.Generic.List<Sauna.BoatInfo> __XLua_Gen_Delegate1958(object p0);
    public delegate System.Collections.Generic.List<CommonSpace.PlayerFacadeInfo> __XLua_Gen_Delegate1959(object p0);
    /// <summary>
    /// value is ref, so the caller must pass an assigned reference, and the target may replace it
    /// with another object or with null. The bool return is a separate result from that write.
    /// </summary>
    public delegate bool __XLua_Gen_Delegate196(object p0, ref object value);
    public delegate System.Collections.Generic.List<SServerGiftSpace.btState> __XLua_Gen_Delegate1960(object p0);
    public delegate System.Collections.Generic.List<SServerGiftSpace.goalStates> __XLua_Gen_Delegate1961(object p0);
    public delegate System.Collections.Generic.List<ResourceRecover.ResourceInfo> __XLua_Gen_Delegate1962(object p0);
    public delegate System.Collections.Generic.List<RegressDailyRecharge.rewardState> __XLua_Gen_Delegate1963(object p0);
    public delegate System.Collections.Generic.List<RegressDailyLogin.rewardState> __XLua_Gen_Delegate1964(object p0);
    public delegate System.Collections.Generic.List<RegressCumulativeRecharge.rewardState> __XLua_Gen_Delegate1965(object p0);
    public delegate System.Collections.Generic.List<RedPoint.RedPointInfo> __XLua_Gen_Delegate1966(object p0);
    public delegate System.Collections.Generic.List<RedPacket.sRedPacketPlayerInfo> __XLua_Gen_Delegate1967(object p0);
    public delegate System.Collections.Generic.List<RedPacket.sRedPacketMainInfo> __XLua_Gen_Delegate1968(object p0);
    public delegate System.Collections.Generic.List<RedPacket.sRedPacketRankInfo> __XLua_Gen_Delegate1969(object p0);
    /// <summary>
    /// Here the ref object comes first, ahead of from and to. Positional callers must keep that
    /// order, and only value is written back to the caller.
    /// </summary>
    public delegate bool __XLua_Gen_Delegate197(ref object value, object from, object to);
    public delegate System.Collections.Generic.List<RedPacket.sRedPacketSubInfo> __XLua_Gen_Delegate1970(object p0);
    public delegate System.Collections.Generic.List<RedPacket.SendRedPacketPanelNode> __XLua_Gen_Delegate1971(object p0);
    public delegate System.Collections.Generic.List<RechargePanelNamespace.MoneyInfo> __XLua_Gen_Delegate1972(object p0);
    public delegate System.Collections.Generic.List<RechargePanelNamespace.NotifyYueKa> __XLua_Gen_Delegate1973(object p0);
    public delegate Realm.clickResult __XLua_Gen_Delegate1974(object p0);
    public delegate System.Collections.Generic.List<RaisePigs.AttackInfoNode> __XLua_Gen_Delegate1975(object p0);
    public delegate System.Collections.Generic.List<RaisePigs.ItemData> __XLua_Gen_Delegate1976(object p0);
    public delegate System.Collections.Generic.List<RaiseDragons.CultureColumnInfo> __XLua_Gen_Delegate1977(object p0);
    public delegate System.Collections.Generic.List<RaiseDragons.CultureInfo> __XLua_Gen_Delegate1978(object p0);
    public delegate RaiseDragons.CultureColumnInfo __XLua_Gen_Delegate1979(object p0);
    /// <summary>
    /// pos is a UnityEngine.Vector3 copied in by value, and strength is an unrestricted float, so
    /// negative, zero or NaN values all reach the bound method unchanged.
    /// </summary>
    public delegate SpringPanel __XLua_Gen_Delegate198(object go, UnityEngine.Vector3 pos, float strength);
    public delegate System.Collections.Generic.List<RaiseDragons.WashAttributeStu> __XLua_Gen_Delegate1980(object p0);
    public delegate System.Collections.Generic.List<RaiseDragons.WashInfo> __XLua_Gen_Delegate1981(object p0);
    public delegate System.Collections.Generic.List<RaiseDragons.DragonHuanHuaState> __XLua_Gen_Delegate1982(object p0);
    public delegate System.Collections.Generic.List<RaiseDragons.AttrStu> __XLua_Gen_Delegate1983(object p0);
    public delegate System.Collections.Generic.List<RaiseDragons.GradeGradeData> __XLua_Gen_Delegate1984(object p0);
    public delegate System.Collections.Generic.List<QiTianLe.ProgressAwardsState> __XLua_Gen_Delegate1985(object p0);
    public delegate System.Collections.Generic.List<QiTianLe.DayTaskState> __XLua_Gen_Delegate1986(object p0);
    public delegate System.Collections.Generic.List<QiTianLe.TaskDataNode> __XLua_Gen_Delegate1987(object p0);
    public delegate QiTianLe.DayTaskState __XLua_Gen_Delegate1988(object p0);
    public delegate QiTianLe.TaskDataNode __XLua_Gen_Delegate1989(object p0);
    /// <summary>
    /// This getter-shaped form and the void setter declared right after it work on
    /// UIBasicSprite.Type. The Flip and FillDirection pairs that follow repeat the same two shapes
    /// with their own enum types.
    /// </summary>
    public delegate UIBasicSprite.Type __XLua_Gen_Delegate199(object p0);
    public delegate System.Collections.Generic.List<PowerBoss.sPowerBossInfo> __XLua_Gen_Delegate1990(object p0);
    public delegate PowerBoss.sPowerBossInfo __XLua_Gen_Delegate1991(object p0);
    public delegate System.Collections.Generic.List<Plugin.sHookItemInfo> __XLua_Gen_Delegate1992(object p0);
    public delegate System.Collections.Generic.List<PlayerSystemIDSpace.PlayerSystemInfo> __XLua_Gen_Delegate1993(object p0);
    public delegate System.Collections.Generic.List<PeakednessFight.sSignUpPlayerInfo> __XLua_Gen_Delegate1994(object p0);
    public delegate System.Collections.Generic.List<PeakednessFight.RankRoleInfo> __XLua_Gen_Delegate1995(object p0);
    public delegate System.Collections.Generic.List<OnLineReward.sOnLineRewardInfo> __XLua_Gen_Delegate1996(object p0);
    public delegate System.Collections.Generic.List<NpcContentSpace.NpcTask> __XLua_Gen_Delegate1997(object p0);
    public delegate System.Collections.Generic.List<MountBoss.sMountBossInfo> __XLua_Gen_Delegate1998(object p0);
    public delegate MountBoss.sMountBossInfo __XLua_Gen_Delegate1999(object p0);
    /// <summary>
    /// delay is a float with no sign restriction in the signature, so a negative or NaN value
    /// passes through unchanged to the bound method.
    /// </summary>
    public delegate void __XLua_Gen_Delegate2(object p0, float delay);
    /// <summary>
    /// The returned UnityEngine.Transform[] is a reference type, so an empty array and null are
    /// different results that callers must tell apart.
    /// </summary>
    public delegate UnityEngine.Transform[] __XLua_Gen_Delegate20(object p0);
    public delegate void __XLua_Gen_Delegate200(object p0, UIBasicSprite.Type value);
    public delegate System.Collections.Generic.List<Mount.attrKeyValue> __XLua_Gen_Delegate2000(object p0);
    public delegate System.Collections.Generic.List<Mount.skillNode> __XLua_Gen_Delegate2001(object p0);
    public delegate System.Collections.Generic.List<Mount.BloodlineNode> __XLua_Gen_Delegate2002(object p0);
    public delegate System.Collections.Generic.List<Mount.WashingMarrowNode> __XLua_Gen_Delegate2003(object p0);
    /// <summary>
    /// Returns a single MonthCard.card_info rather than a list. A caller expecting a collection
    /// needs one of the List-returning forms instead.
    /// </summary>
    public delegate MonthCard.card_info __XLua_Gen_Delegate2004(object p0);
    public delegate System.Collections.Generic.List<Misc.KillRecord> __XLua_Gen_Delegate2005(object p0);
    public delegate System.Collections.Generic.List<Misc.SystemOpenAwardState> __XLua_Gen_Delegate2006(object p0);
    public delegate System.Collections.Generic.List<Misc.SystemShieldSettingStu> __XLua_Gen_Delegate2007(object p0);
    public delegate System.Collections.Generic.List<Misc.PlayerInfoInMap> __XLua_Gen_Delegate2008(object p0);
    public delegate System.Collections.Generic.List<Misc.PrincessInfoInMap> __XLua_Gen_Delegate2009(object p0);
    public delegate UIBasicSprite.Flip __XLua_Gen_Delegate201(object p0);
    /// <summary>
    /// Unlike the neighbouring Misc forms, this returns one Misc.KillData value rather than a List,
    /// though the parameter list is the same single object p0.
    /// </summary>
    public delegate Misc.KillData __XLua_Gen_Delegate2010(object p0);
    public delegate System.Collections.Generic.List<Misc.SelectAttackTargetPanelStu> __XLua_Gen_Delegate2011(object p0);
    public delegate System.Collections.Generic.List<MarrySystem.SeekingInfo> __XLua_Gen_Delegate2012(object p0);
    public delegate MarrySystem.sOnlineState __XLua_Gen_Delegate2013(object p0);
    /// <summary>
    /// The same (object p0) parameter list appears under many return types here. Each declaration
    /// is still a distinct delegate type, so an instance of one cannot be assigned to another even
    /// when the signatures look alike.
    /// </summary>
    public delegate MarrySystem.ProposeInfo __XLua_Gen_Delegate2014(object p0);
    public delegate System.Collections.Generic.List<MarrySystem.BookWeddingInfo> __XLua_Gen_Delegate2015(object p0);
    public delegate System.Collections.Generic.List<MarrySystem.Relationship_Data> __XLua_Gen_Delegate2016(object p0);
    public delegate System.Collections.Generic.List<MarriageRing.sRingSoul> __XLua_Gen_Delegate2017(object p0);
    public delegate MarriageRing.sRingSoul __XLua_Gen_Delegate2018(object p0);
    public delegate System.Collections.Generic.List<LightWeaponSystem.lightWeaponInfo> __XLua_Gen_Delegate2019(object p0);
    public delegate void __XLua_Gen_Delegate202(object p0, UIBasicSprite.Flip value);
    public delegate System.Collections.Generic.List<LightWeaponSystem.inspriptionInfo> __XLua_Gen_Delegate2020(object p0);
    public delegate System.Collections.Generic.List<LightWeaponSystem.lightWeaponSkill> __XLua_Gen_Delegate2021(object p0);
    public delegate LightWeaponSystem.lightWeaponSkill __XLua_Gen_Delegate2022(object p0);
    public delegate System.Collections.Generic.List<Immortal.sImmortalInfo> __XLua_Gen_Delegate2023(object p0);
    public delegate System.Collections.Generic.List<Immortal.sFindBackInfo> __XLua_Gen_Delegate2024(object p0);
    public delegate Immortal.sImmortalInfo __XLua_Gen_Delegate2025(object p0);
    public delegate System.Collections.Generic.List<IconOpen.IconBlinkID> __XLua_Gen_Delegate2026(object p0);
    public delegate System.Collections.Generic.List<HousePet.Qqualification> __XLua_Gen_Delegate2027(object p0);
    public delegate System.Collections.Generic.List<HousePet.HousePetInfo> __XLua_Gen_Delegate2028(object p0);
    public delegate System.Collections.Generic.List<HousePet.sAttribute> __XLua_Gen_Delegate2029(object p0);
    public delegate UIBasicSprite.FillDirection __XLua_Gen_Delegate203(object p0);
    public delegate System.Collections.Generic.List<HousePet.housePetNode> __XLua_Gen_Delegate2030(object p0);
    public delegate System.Collections.Generic.List<HiddenWeapon.sAttribute> __XLua_Gen_Delegate2031(object p0);
    public delegate System.Collections.Generic.List<HiddenWeapon.superAttr> __XLua_Gen_Delegate2032(object p0);
    public delegate System.Collections.Generic.List<HiddenWeapon.HiddenWeaponInfo> __XLua_Gen_Delegate2033(object p0);
    public delegate System.Collections.Generic.List<HelpSystem.xuanShangInfo> __XLua_Gen_Delegate2034(object p0);
    /// <summary>
    /// Four consecutive delegates share the (object p0) parameter list and differ only by return
    /// type. A method returning Guildtree.Grow therefore binds to this first one only, not to the
    /// WaterCountDown, Fertilize or Disinsection forms.
    /// </summary>
    public delegate Guildtree.Grow __XLua_Gen_Delegate2035(object p0);
    public delegate Guildtree.WaterCountDown __XLua_Gen_Delegate2036(object p0);
    public delegate Guildtree.Fertilize __XLua_Gen_Delegate2037(object p0);
    public delegate Guildtree.Disinsection __XLua_Gen_Delegate2038(object p0);
    public delegate System.Collections.Generic.List<GuildWineShop.GoodsNode> __XLua_Gen_Delegate2039(object p0);
    public delegate void __XLua_Gen_Delegate204(object p0, UIBasicSprite.FillDirection value);
    /// <summary>
    /// Returns one GuildWineShop.GoodsNode, while the declaration before it returns a List of the
    /// same type. The two are not interchangeable, since List&lt;T&gt; does not convert to T.
    /// </summary>
    public delegate GuildWineShop.GoodsNode __XLua_Gen_Delegate2040(object p0);
    public delegate System.Collections.Generic.List<GuildWar.sGuildWarItemInfo> __XLua_Gen_Delegate2041(object p0);
    public delegate System.Collections.Generic.List<GuildWar.sGuildWarAwardInfo> __XLua_Gen_Delegate2042(object p0);
    public delegate System.Collections.Generic.List<GuildWar.sGuildWarJoinInfo> __XLua_Gen_Delegate2043(object p0);
    /// <summary>
    /// Last entry, returning a List of GuildWar.sGuildWarColumnInfo. Like its GuildWar neighbours
    /// it takes only object p0, so any filtering or selection is decided inside the bound method.
    /// </summary>
    public delegate System.Collections.Generic.List<GuildWar.sGuildWarColumnInfo> __XLua_Gen_Delegate2044(object p0);
}
