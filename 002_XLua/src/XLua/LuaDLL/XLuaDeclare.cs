/*
 * Declares types only, with no method bodies and no shared state. First comes a function-pointer
 * delegate that native Lua code can call with a raw state pointer, then a three-valued token enum.
 * Next is a long run of delegate signatures in the XLua namespace, then five int-backed enums and
 * two listener interfaces in a last namespace. In the delegates, reference-type arguments are
 * declared as object, while int, long, bool, float, enum and some struct arguments keep their
 * exact types. A method bound directly to one of these delegates must therefore accept object in
 * those positions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using XLua;

namespace XLua.LuaDLL {
    /// <summary>
    /// Marshals the delegate to a native pointer with the stdcall convention. On 32-bit x86 a
    /// caller using a different convention leaves the stack unbalanced, while x64 has a single
    /// convention, so the attribute only changes behavior on x86. Any instance handed to native
    /// code must stay referenced from managed code for as long as native code may call it.
    /// Otherwise the garbage collector can reclaim it and leave the pointer dangling.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int lua_CSFunction(IntPtr L);
}

namespace XLua.TemplateEngine {
#region XLua.TemplateEngine.TokenType
    /// <summary>
    /// Backed by int with explicit values, so casting a member to int gives 0, 1 or 2 no matter how
    /// the members are ordered. default(TokenType) is Code because it is the zero member. The
    /// language also accepts a cast such as (TokenType)3, which matches no member, so a switch over
    /// this type reaches its default branch for such a value.
    /// </summary>
    public enum TokenType : int
    {
        Code = 0,
        Eval = 1,
        Text = 2,
    }
#endregion
}

namespace XLua {
#region XLua.__XLua_Gen_Delegate73
    /// <summary>
    /// p0 carries the receiver as object, item is also object, and only index keeps its int type.
    /// This receiver-first layout repeats through most of the delegates that take p0. Because the
    /// parameters are object, a method taking a narrower type such as string in those positions
    /// cannot be bound to this delegate directly.
    /// </summary>
    public delegate void __XLua_Gen_Delegate73(object p0, object item, int index);
#endregion

#region XLua.__XLua_Gen_Delegate74
    /// <summary>
    /// playDirection keeps its enum type AnimationOrTween.Direction, so it is passed by value,
    /// while clipName is object and may be null as far as the signature goes.
    /// </summary>
    public delegate void __XLua_Gen_Delegate74(object p0, object clipName, AnimationOrTween.Direction playDirection);
#endregion

#region XLua.__XLua_Gen_Delegate75
    /// <summary>
    /// Has the longest of three related signatures that return ActiveAnimation: the object anim,
    /// object clipName and three enum values. Each of the three is a distinct delegate type, so an
    /// instance of this one cannot be assigned to the shorter ones even though the leading
    /// parameters line up.
    /// </summary>
    public delegate ActiveAnimation __XLua_Gen_Delegate75(object anim, object clipName, AnimationOrTween.Direction playDirection, AnimationOrTween.EnableCondition enableBeforePlay, AnimationOrTween.DisableCondition disableCondition);
#endregion

#region XLua.__XLua_Gen_Delegate76
    /// <summary>
    /// Drops enableBeforePlay and disableCondition from the five-argument form, keeping the object
    /// anim, object clipName and the direction enum.
    /// </summary>
    public delegate ActiveAnimation __XLua_Gen_Delegate76(object anim, object clipName, AnimationOrTween.Direction playDirection);
#endregion

#region XLua.__XLua_Gen_Delegate77
    /// <summary>
    /// The shortest of the three: only anim and a direction, with no clip-name argument at all.
    /// </summary>
    public delegate ActiveAnimation __XLua_Gen_Delegate77(object anim, AnimationOrTween.Direction playDirection);
#endregion

#region XLua.__XLua_Gen_Delegate78
    /// <summary>
    /// Takes only the receiver and returns a List&lt;BMGlyph&gt; reference; the signature permits
    /// null, so callers of an instance cannot assume a list comes back.
    /// </summary>
    public delegate System.Collections.Generic.List<BMGlyph> __XLua_Gen_Delegate78(object p0);
#endregion

#region XLua.__XLua_Gen_Delegate79
    /// <summary>
    /// createIfMissing is a plain bool next to an int index. The two-argument form without the flag
    /// is a separate type declared a few lines below.
    /// </summary>
    public delegate BMGlyph __XLua_Gen_Delegate79(object p0, int index, bool createIfMissing);
#endregion

#region XLua.__XLua_Gen_Delegate8
    /// <summary>
    /// The regions are ordered by name as text, not by number, which is why Delegate8 sits between
    /// 79 and 80: comparing "8" with "80" character by character puts the shorter string first. The
    /// return type is System.Collections.IEnumerator, and delay is a float.
    /// </summary>
    public delegate System.Collections.IEnumerator __XLua_Gen_Delegate8(object p0, float delay);
#endregion

#region XLua.__XLua_Gen_Delegate80
    /// <summary>
    /// The same receiver and int index as the three-argument form, minus the createIfMissing flag.
    /// </summary>
    public delegate BMGlyph __XLua_Gen_Delegate80(object p0, int index);
#endregion

#region XLua.__XLua_Gen_Delegate81
    /// <summary>
    /// Four int bounds after the receiver. The signature itself does not require xMin &lt;= xMax or
    /// yMin &lt;= yMax, so an inverted pair such as xMin 10 and xMax 2 is expressible.
    /// </summary>
    public delegate void __XLua_Gen_Delegate81(object p0, int xMin, int yMin, int xMax, int yMax);
#endregion

#region XLua.__XLua_Gen_Delegate82
    /// <summary>
    /// Both previousChar and the result are int, so a character travels here as its numeric code
    /// rather than as a char.
    /// </summary>
    public delegate int __XLua_Gen_Delegate82(object p0, int previousChar);
#endregion

#region XLua.__XLua_Gen_Delegate83
    /// <summary>
    /// Returns UnityEngine.Rect, which is a struct, so the caller receives a copy. Changing its
    /// fields does not alter whatever rectangle the callee read it from.
    /// </summary>
    public delegate UnityEngine.Rect __XLua_Gen_Delegate83(object p0);
#endregion

#region XLua.__XLua_Gen_Delegate84
    /// <summary>
    /// Has no receiver parameter: path is the only argument, declared object, and the result is a
    /// ByteReader.
    /// </summary>
    public delegate ByteReader __XLua_Gen_Delegate84(object path);
#endregion

#region XLua.__XLua_Gen_Delegate85
    /// <summary>
    /// Also has no receiver. buffer is object and start and count are ints; nothing in the
    /// signature ties start + count to the buffer's length, so start 4 with count 10 on an
    /// 8-element buffer can be passed.
    /// </summary>
    public delegate string __XLua_Gen_Delegate85(object buffer, int start, int count);
#endregion

#region XLua.__XLua_Gen_Delegate86
    /// <summary>
    /// The receiver plus a bool skipEmptyLines; the result is a single string.
    /// </summary>
    public delegate string __XLua_Gen_Delegate86(object p0, bool skipEmptyLines);
#endregion

#region XLua.__XLua_Gen_Delegate87
    /// <summary>
    /// Returns a Dictionary&lt;string, string&gt;. The type allows null, and whether the dictionary
    /// is new or shared depends on the bound method.
    /// </summary>
    public delegate System.Collections.Generic.Dictionary<string, string> __XLua_Gen_Delegate87(object p0);
#endregion

#region XLua.__XLua_Gen_Delegate88
    /// <summary>
    /// Returns a BetterList&lt;string&gt; for the receiver, with no other arguments.
    /// </summary>
    public delegate BetterList<string> __XLua_Gen_Delegate88(object p0);
#endregion

#region XLua.__XLua_Gen_Delegate89
    /// <summary>
    /// Returns System.Type, written fully qualified, for the receiver.
    /// </summary>
    public delegate System.Type __XLua_Gen_Delegate89(object p0);
#endregion

#region XLua.__XLua_Gen_Delegate9
    /// <summary>
    /// Sorted between 89 and 90 for the same textual-ordering reason as Delegate8. It takes the
    /// receiver and two int coordinates.
    /// </summary>
    public delegate void __XLua_Gen_Delegate9(object p0, int x, int y);
#endregion

#region XLua.__XLua_Gen_Delegate90
    /// <summary>
    /// Returns a UnityEngine.MonoBehaviour reference for the receiver.
    /// </summary>
    public delegate UnityEngine.MonoBehaviour __XLua_Gen_Delegate90(object p0);
#endregion

#region XLua.__XLua_Gen_Delegate91
    /// <summary>
    /// Returns an array of the nested type EventDelegate.Parameter. An empty array and null are
    /// both permitted by the type.
    /// </summary>
    public delegate EventDelegate.Parameter[] __XLua_Gen_Delegate91(object p0);
#endregion

#region XLua.__XLua_Gen_Delegate92
    /// <summary>
    /// list and callback are both object and no receiver comes first. The oneShot variant just
    /// below is a separate delegate type.
    /// </summary>
    public delegate EventDelegate __XLua_Gen_Delegate92(object list, object callback);
#endregion

#region XLua.__XLua_Gen_Delegate93
    /// <summary>
    /// The same pair as the previous delegate plus a bool oneShot.
    /// </summary>
    public delegate EventDelegate __XLua_Gen_Delegate93(object list, object callback, bool oneShot);
#endregion

#region XLua.__XLua_Gen_Delegate94
    /// <summary>
    /// Takes no parameters at all, neither a receiver nor arguments. The result maps each string
    /// key to a string array.
    /// </summary>
    public delegate System.Collections.Generic.Dictionary<string, string[]> __XLua_Gen_Delegate94();
#endregion

#region XLua.__XLua_Gen_Delegate95
    /// <summary>
    /// A parameterless delegate returning string[].
    /// </summary>
    public delegate string[] __XLua_Gen_Delegate95();
#endregion

#region XLua.__XLua_Gen_Delegate96
    /// <summary>
    /// A parameterless delegate returning a single string.
    /// </summary>
    public delegate string __XLua_Gen_Delegate96();
#endregion

#region XLua.__XLua_Gen_Delegate97
    /// <summary>
    /// bytes and asset arrive as object, merge is a bool, and the bool result is the only outcome
    /// the signature exposes.
    /// </summary>
    public delegate bool __XLua_Gen_Delegate97(object bytes, object asset, bool merge);
#endregion

#region XLua.__XLua_Gen_Delegate98
    /// <summary>
    /// Three object parameters with no receiver, returning string[].
    /// </summary>
    public delegate string[] __XLua_Gen_Delegate98(object added, object newLanguages, object languageIndices);
#endregion

#region XLua.__XLua_Gen_Delegate99
    /// <summary>
    /// parameters is typed object[], not object, and the delegate has no params modifier. Invoking
    /// it therefore requires an explicit array, for example new object[] { 5, "x" }. A method
    /// declared with params object[] can still be bound, because params affects only call sites of
    /// that method.
    /// </summary>
    public delegate string __XLua_Gen_Delegate99(object key, object[] parameters);
#endregion

#region XLua.__XLua_Gen_Delegate724
    /// <summary>
    /// attrValue is a long, so a value such as 3,000,000,000, which is beyond int.MaxValue, passes
    /// without truncation; attrId stays an int and guaIdStr is object.
    /// </summary>
    public delegate void __XLua_Gen_Delegate724(object p0, int attrId, long attrValue, object guaIdStr);
#endregion

#region XLua.__XLua_Gen_Delegate725
    /// <summary>
    /// Returns the namespace-qualified LogicLibrary.WinPanelLogic for the receiver.
    /// </summary>
    public delegate LogicLibrary.WinPanelLogic __XLua_Gen_Delegate725(object p0);
#endregion

#region XLua.__XLua_Gen_Delegate726
    /// <summary>
    /// Returns a LianLingItemData for the receiver.
    /// </summary>
    public delegate LianLingItemData __XLua_Gen_Delegate726(object p0);
#endregion

#region XLua.__XLua_Gen_Delegate727
    /// <summary>
    /// Receiver plus an int key, returning WingDB.
    /// </summary>
    public delegate WingDB __XLua_Gen_Delegate727(object p0, int key);
#endregion

#region XLua.__XLua_Gen_Delegate728
    /// <summary>
    /// The int argument here is named needItemId rather than key; the result is a shop_itemDB.
    /// </summary>
    public delegate shop_itemDB __XLua_Gen_Delegate728(object p0, int needItemId);
#endregion

#region XLua.__XLua_Gen_Delegate729
    /// <summary>
    /// Returns LogicLibrary.WingWashSpiritPanelLogic for the receiver.
    /// </summary>
    public delegate LogicLibrary.WingWashSpiritPanelLogic __XLua_Gen_Delegate729(object p0);
#endregion

#region XLua.__XLua_Gen_Delegate730
    /// <summary>
    /// Returns the nested type WingWashSpirit.singWashleSpiritNode, named as it stands.
    /// </summary>
    public delegate WingWashSpirit.singWashleSpiritNode __XLua_Gen_Delegate730(object p0);
#endregion

#region XLua.__XLua_Gen_Delegate731
    /// <summary>
    /// Returns the nested WingWashSpirit.sAttribute for the receiver.
    /// </summary>
    public delegate WingWashSpirit.sAttribute __XLua_Gen_Delegate731(object p0);
#endregion

#region XLua.__XLua_Gen_Delegate732
    /// <summary>
    /// Has seven parameters: the receiver, four object arguments and two UnityEngine.Color values.
    /// Color is a struct, so unsCol and sCol are copied in, and changes the callee makes to them
    /// are not seen by the caller.
    /// </summary>
    public delegate void __XLua_Gen_Delegate732(object p0, object fun, object nameLbl, object unsStr, object sStr, UnityEngine.Color unsCol, UnityEngine.Color sCol);
#endregion

#region XLua.__XLua_Gen_Delegate733
    /// <summary>
    /// attrData keeps its DBVector2 type instead of object, while heroUpStarDB is object.
    /// </summary>
    public delegate void __XLua_Gen_Delegate733(object p0, DBVector2 attrData, object heroUpStarDB);
#endregion

#region XLua.__XLua_Gen_Delegate734
    /// <summary>
    /// Returns LogicLibrary.XiaKePanelLogic for the receiver.
    /// </summary>
    public delegate LogicLibrary.XiaKePanelLogic __XLua_Gen_Delegate734(object p0);
#endregion

#region XLua.__XLua_Gen_Delegate735
    /// <summary>
    /// Two DBVector2 arguments, attrInfos and attrNextInfos, follow the receiver.
    /// </summary>
    public delegate void __XLua_Gen_Delegate735(object p0, DBVector2 attrInfos, DBVector2 attrNextInfos);
#endregion

#region XLua.__XLua_Gen_Delegate736
    /// <summary>
    /// A DBVector2 is followed by three ints: heroId, curLevel and curStarNum.
    /// </summary>
    public delegate void __XLua_Gen_Delegate736(object p0, DBVector2 attrInfos, int heroId, int curLevel, int curStarNum);
#endregion

#region XLua.__XLua_Gen_Delegate737
    /// <summary>
    /// Receiver plus an int heroId, returning XiaKeData.
    /// </summary>
    public delegate XiaKeData __XLua_Gen_Delegate737(object p0, int heroId);
#endregion

#region XLua.__XLua_Gen_Delegate738
    /// <summary>
    /// Begins a long run of delegates that take a single int key, have no receiver and return one
    /// row type each. C# delegate types are nominal, so two of them with identical shapes are still
    /// not assignable to each other; an instance must be created for the exact type needed.
    /// </summary>
    public delegate achievementDB __XLua_Gen_Delegate738(int key);
#endregion

#region XLua.__XLua_Gen_Delegate739
    public delegate achievement_attrDB __XLua_Gen_Delegate739(int key);
#endregion

#region XLua.__XLua_Gen_Delegate740
    public delegate achieve_amuletDB __XLua_Gen_Delegate740(int key);
#endregion

#region XLua.__XLua_Gen_Delegate741
    public delegate ActivitywindowDB __XLua_Gen_Delegate741(int key);
#endregion

#region XLua.__XLua_Gen_Delegate742
    public delegate activity_name_configDB __XLua_Gen_Delegate742(int key);
#endregion

#region XLua.__XLua_Gen_Delegate743
    public delegate Activity_rewardDB __XLua_Gen_Delegate743(int key);
#endregion

#region XLua.__XLua_Gen_Delegate744
    public delegate afwindow_panelDB __XLua_Gen_Delegate744(int key);
#endregion

#region XLua.__XLua_Gen_Delegate745
    public delegate agreementURLDB __XLua_Gen_Delegate745(int key);
#endregion

#region XLua.__XLua_Gen_Delegate746
    public delegate AnchorGiftDB __XLua_Gen_Delegate746(int key);
#endregion

#region XLua.__XLua_Gen_Delegate747
    public delegate ani_dicDB __XLua_Gen_Delegate747(int key);
#endregion

#region XLua.__XLua_Gen_Delegate748
    public delegate answer_configDB __XLua_Gen_Delegate748(int key);
#endregion

#region XLua.__XLua_Gen_Delegate749
    public delegate auction_tag_defDB __XLua_Gen_Delegate749(int key);
#endregion

#region XLua.__XLua_Gen_Delegate750
    public delegate AutoFusionDB __XLua_Gen_Delegate750(int key);
#endregion

#region XLua.__XLua_Gen_Delegate751
    public delegate auto_push_functionDB __XLua_Gen_Delegate751(int key);
#endregion

#region XLua.__XLua_Gen_Delegate752
    /// <summary>
    /// Another single int key lookup, returning awakenDB, in the same run.
    /// </summary>
    public delegate awakenDB __XLua_Gen_Delegate752(int key);
#endregion

#region XLua.__XLua_Gen_Delegate753
    public delegate bag_slotDB __XLua_Gen_Delegate753(int key);
#endregion

#region XLua.__XLua_Gen_Delegate754
    public delegate BeautyDB __XLua_Gen_Delegate754(int key);
#endregion

#region XLua.__XLua_Gen_Delegate755
    public delegate Beauty_FateDB __XLua_Gen_Delegate755(int key);
#endregion

#region XLua.__XLua_Gen_Delegate756
    public delegate Beauty_UpGradeDB __XLua_Gen_Delegate756(int key);
#endregion

#region XLua.__XLua_Gen_Delegate757
    public delegate BecomeStrongInfoSubclassDB __XLua_Gen_Delegate757(int key);
#endregion

#region XLua.__XLua_Gen_Delegate758
    public delegate BecomeStrongTotalDB __XLua_Gen_Delegate758(int key);
#endregion

#region XLua.__XLua_Gen_Delegate759
    public delegate BecomeStrong_infoDB __XLua_Gen_Delegate759(int key);
#endregion

#region XLua.__XLua_Gen_Delegate760
    public delegate bigdealDB __XLua_Gen_Delegate760(int key);
#endregion

#region XLua.__XLua_Gen_Delegate761
    public delegate ElreFenGiftDB __XLua_Gen_Delegate761(int key);
#endregion

#region XLua.__XLua_Gen_Delegate762
    public delegate ElreFenLogInAwardsDB __XLua_Gen_Delegate762(int key);
#endregion

#region XLua.__XLua_Gen_Delegate763
    public delegate ElreFenShopDB __XLua_Gen_Delegate763(int key);
#endregion

#region XLua.__XLua_Gen_Delegate764
    public delegate ElreFenShopGoodsDB __XLua_Gen_Delegate764(int key);
#endregion

#region XLua.__XLua_Gen_Delegate765
    public delegate BorderBossDB __XLua_Gen_Delegate765(int key);
#endregion

#region XLua.__XLua_Gen_Delegate766
    public delegate BossTargetPrivilegeDB __XLua_Gen_Delegate766(int key);
#endregion

#region XLua.__XLua_Gen_Delegate767
    public delegate BossTargetTaskDB __XLua_Gen_Delegate767(int key);
#endregion

#region XLua.__XLua_Gen_Delegate768
    public delegate BossTargetTaskPanelDB __XLua_Gen_Delegate768(int key);
#endregion

#region XLua.__XLua_Gen_Delegate769
    public delegate BossTargetTreasureDB __XLua_Gen_Delegate769(int key);
#endregion

#region XLua.__XLua_Gen_Delegate770
    public delegate bosswindowDB __XLua_Gen_Delegate770(int key);
#endregion

#region XLua.__XLua_Gen_Delegate771
    public delegate buffdef_descDB __XLua_Gen_Delegate771(int key);
#endregion

#region XLua.__XLua_Gen_Delegate772
    public delegate bufftriggerDB __XLua_Gen_Delegate772(int key);
#endregion

#region XLua.__XLua_Gen_Delegate773
    public delegate buff_msgDB __XLua_Gen_Delegate773(int key);
#endregion

#region XLua.__XLua_Gen_Delegate774
    public delegate buff_tlakDB __XLua_Gen_Delegate774(int key);
#endregion

#region XLua.__XLua_Gen_Delegate775
    public delegate buff_ui_effectDB __XLua_Gen_Delegate775(int key);
#endregion

#region XLua.__XLua_Gen_Delegate776
    public delegate bulletinDB __XLua_Gen_Delegate776(int key);
#endregion

#region XLua.__XLua_Gen_Delegate777
    public delegate buy_achieve_pointDB __XLua_Gen_Delegate777(int key);
#endregion

#region XLua.__XLua_Gen_Delegate778
    public delegate buy_bag_slotDB __XLua_Gen_Delegate778(int key);
#endregion

#region XLua.__XLua_Gen_Delegate779
    public delegate buy_depot_slotDB __XLua_Gen_Delegate779(int key);
#endregion

#region XLua.__XLua_Gen_Delegate780
    /// <summary>
    /// Unlike its neighbours, key is declared object rather than int. An int passed here is boxed,
    /// and the bound method decides which key types it accepts.
    /// </summary>
    public delegate camera_configDB __XLua_Gen_Delegate780(object key);
#endregion

#region XLua.__XLua_Gen_Delegate781
    /// <summary>
    /// The key reverts to int for camera_shake_eff_configDB.
    /// </summary>
    public delegate camera_shake_eff_configDB __XLua_Gen_Delegate781(int key);
#endregion

#region XLua.__XLua_Gen_Delegate782
    public delegate CampWarPublicCfgDB __XLua_Gen_Delegate782(int key);
#endregion

#region XLua.__XLua_Gen_Delegate783
    public delegate card_baseDB __XLua_Gen_Delegate783(int key);
#endregion

#region XLua.__XLua_Gen_Delegate784
    public delegate card_configDB __XLua_Gen_Delegate784(int key);
#endregion

#region XLua.__XLua_Gen_Delegate785
    public delegate card_fateDB __XLua_Gen_Delegate785(int key);
#endregion

#region XLua.__XLua_Gen_Delegate786
    public delegate card_itemDB __XLua_Gen_Delegate786(int key);
#endregion

#region XLua.__XLua_Gen_Delegate787
    public delegate card_jhTrainDB __XLua_Gen_Delegate787(int key);
#endregion

#region XLua.__XLua_Gen_Delegate788
    public delegate changejobDB __XLua_Gen_Delegate788(int key);
#endregion

#region XLua.__XLua_Gen_Delegate789
    public delegate character_attributeDB __XLua_Gen_Delegate789(int key);
#endregion

#region XLua.__XLua_Gen_Delegate790
    public delegate chart_infoDB __XLua_Gen_Delegate790(int key);
#endregion

#region XLua.__XLua_Gen_Delegate791
    public delegate checkpoints_copyDB __XLua_Gen_Delegate791(int key);
#endregion

#region XLua.__XLua_Gen_Delegate792
    public delegate clfb_configDB __XLua_Gen_Delegate792(int key);
#endregion

#region XLua.__XLua_Gen_Delegate793
    public delegate client_configDB __XLua_Gen_Delegate793(int key);
#endregion

#region XLua.__XLua_Gen_Delegate794
    public delegate client_map_loadDB __XLua_Gen_Delegate794(int key);
#endregion

#region XLua.__XLua_Gen_Delegate795
    public delegate client_redPoint_configDB __XLua_Gen_Delegate795(int key);
#endregion

#region XLua.__XLua_Gen_Delegate796
    public delegate collect_fairyismDB __XLua_Gen_Delegate796(int key);
#endregion

#region XLua.__XLua_Gen_Delegate797
    public delegate common_front_award_showDB __XLua_Gen_Delegate797(int key);
#endregion

#region XLua.__XLua_Gen_Delegate798
    public delegate copy_common_configDB __XLua_Gen_Delegate798(int key);
#endregion

#region XLua.__XLua_Gen_Delegate799
    public delegate CountryMapDB __XLua_Gen_Delegate799(int key);
#endregion

#region XLua.__XLua_Gen_Delegate800
    public delegate CountryNPCDB __XLua_Gen_Delegate800(int key);
#endregion

#region XLua.__XLua_Gen_Delegate801
    public delegate country_baseDB __XLua_Gen_Delegate801(int key);
#endregion

#region XLua.__XLua_Gen_Delegate802
    public delegate country_donateDB __XLua_Gen_Delegate802(int key);
#endregion

#region XLua.__XLua_Gen_Delegate803
    public delegate country_miscDB __XLua_Gen_Delegate803(int key);
#endregion

#region XLua.__XLua_Gen_Delegate804
    public delegate country_officeDB __XLua_Gen_Delegate804(int key);
#endregion

#region XLua.__XLua_Gen_Delegate805
    public delegate country_techLevelDB __XLua_Gen_Delegate805(int key);
#endregion

#region XLua.__XLua_Gen_Delegate806
    public delegate country_techSkillDB __XLua_Gen_Delegate806(int key);
#endregion

#region XLua.__XLua_Gen_Delegate807
    public delegate cross_fightwar_awardDB __XLua_Gen_Delegate807(int key);
#endregion

#region XLua.__XLua_Gen_Delegate808
    public delegate cross_fightwar_king_panelDB __XLua_Gen_Delegate808(int key);
#endregion

#region XLua.__XLua_Gen_Delegate809
    public delegate cross_play_guardDB __XLua_Gen_Delegate809(int key);
#endregion

#region XLua.__XLua_Gen_Delegate810
    public delegate ctjqRewarddefDB __XLua_Gen_Delegate810(int key);
#endregion

#region XLua.__XLua_Gen_Delegate811
    public delegate danmuDB __XLua_Gen_Delegate811(int key);
#endregion

#region XLua.__XLua_Gen_Delegate812
    public delegate danmu_random_textDB __XLua_Gen_Delegate812(int key);
#endregion

#region XLua.__XLua_Gen_Delegate813
    public delegate DeadHelpSysDB __XLua_Gen_Delegate813(int key);
#endregion

#region XLua.__XLua_Gen_Delegate814
    public delegate death_reliveDB __XLua_Gen_Delegate814(int key);
#endregion

#region XLua.__XLua_Gen_Delegate815
    public delegate DecomposeDB __XLua_Gen_Delegate815(int key);
#endregion

#region XLua.__XLua_Gen_Delegate816
    public delegate depot_slotDB __XLua_Gen_Delegate816(int key);
#endregion

#region XLua.__XLua_Gen_Delegate817
    public delegate DiamondTreasureHuntDB __XLua_Gen_Delegate817(int key);
#endregion

#region XLua.__XLua_Gen_Delegate818
    public delegate DiGongGuaJiCfgDB __XLua_Gen_Delegate818(int key);
#endregion

#region XLua.__XLua_Gen_Delegate819
    public delegate DragonBallCfgDB __XLua_Gen_Delegate819(int key);
#endregion

#region XLua.__XLua_Gen_Delegate820
    public delegate DragonHoleCfgDB __XLua_Gen_Delegate820(int key);
#endregion

#region XLua.__XLua_Gen_Delegate821
    public delegate DragonPulseCfgDB __XLua_Gen_Delegate821(int key);
#endregion

#region XLua.__XLua_Gen_Delegate822
    /// <summary>
    /// The same int-key form, returning dynamic_blocksDB.
    /// </summary>
    public delegate dynamic_blocksDB __XLua_Gen_Delegate822(int key);
#endregion

#region XLua.__XLua_Gen_Delegate823
    public delegate EquipCapeCultureDB __XLua_Gen_Delegate823(int key);
#endregion

#region XLua.__XLua_Gen_Delegate824
    public delegate EquipCapeUpLevelDB __XLua_Gen_Delegate824(int key);
#endregion

#region XLua.__XLua_Gen_Delegate825
    public delegate EquipCapeWashDB __XLua_Gen_Delegate825(int key);
#endregion

#region XLua.__XLua_Gen_Delegate826
    public delegate EquipFusionDB __XLua_Gen_Delegate826(int key);
#endregion

#region XLua.__XLua_Gen_Delegate827
    public delegate EquipHardenDB __XLua_Gen_Delegate827(int key);
#endregion

#region XLua.__XLua_Gen_Delegate828
    public delegate EquipHardenSuitDB __XLua_Gen_Delegate828(int key);
#endregion

#region XLua.__XLua_Gen_Delegate829
    public delegate EquipHardenSuitBaseAttrDB __XLua_Gen_Delegate829(int key);
#endregion

#region XLua.__XLua_Gen_Delegate830
    public delegate EquipImproveDB __XLua_Gen_Delegate830(int key);
#endregion

#region XLua.__XLua_Gen_Delegate831
    public delegate EquipPublicDB __XLua_Gen_Delegate831(int key);
#endregion

#region XLua.__XLua_Gen_Delegate832
    public delegate EquipQualitySuitDB __XLua_Gen_Delegate832(int key);
#endregion

#region XLua.__XLua_Gen_Delegate833
    public delegate EquipSignatureDB __XLua_Gen_Delegate833(int key);
#endregion

#region XLua.__XLua_Gen_Delegate834
    public delegate EquipSignatureSuitDB __XLua_Gen_Delegate834(int key);
#endregion

#region XLua.__XLua_Gen_Delegate835
    public delegate EquipTreasureHuntDB __XLua_Gen_Delegate835(int key);
#endregion

#region XLua.__XLua_Gen_Delegate836
    public delegate EquipUpgradeDB __XLua_Gen_Delegate836(int key);
#endregion

#region XLua.__XLua_Gen_Delegate837
    public delegate EquipUpLevelDB __XLua_Gen_Delegate837(int key);
#endregion

#region XLua.__XLua_Gen_Delegate838
    public delegate EscortCarCfgDB __XLua_Gen_Delegate838(int key);
#endregion

#region XLua.__XLua_Gen_Delegate839
    public delegate EscortItemPublicDB __XLua_Gen_Delegate839(int key);
#endregion

#region XLua.__XLua_Gen_Delegate840
    public delegate EscortPrincessPublicDB __XLua_Gen_Delegate840(int key);
#endregion

#region XLua.__XLua_Gen_Delegate841
    public delegate EscortPrincessRankAwardsDB __XLua_Gen_Delegate841(int key);
#endregion

#region XLua.__XLua_Gen_Delegate842
    public delegate fashionpartDB __XLua_Gen_Delegate842(int key);
#endregion

#region XLua.__XLua_Gen_Delegate843
    public delegate fashionsuitDB __XLua_Gen_Delegate843(int key);
#endregion

#region XLua.__XLua_Gen_Delegate844
    public delegate fashionsystemDB __XLua_Gen_Delegate844(int key);
#endregion

#region XLua.__XLua_Gen_Delegate845
    public delegate fashionsystem_attri_csv_jsonDB __XLua_Gen_Delegate845(int key);
#endregion

#region XLua.__XLua_Gen_Delegate846
    public delegate fbleftdisplyDB __XLua_Gen_Delegate846(int key);
#endregion

#region XLua.__XLua_Gen_Delegate847
    public delegate fb_find_wayDB __XLua_Gen_Delegate847(int key);
#endregion

#region XLua.__XLua_Gen_Delegate848
    public delegate flower_systemDB __XLua_Gen_Delegate848(int key);
#endregion

#region XLua.__XLua_Gen_Delegate849
    public delegate FlyingShoesDB __XLua_Gen_Delegate849(int key);
#endregion

#region XLua.__XLua_Gen_Delegate850
    public delegate flyUpRoad_confDB __XLua_Gen_Delegate850(int key);
#endregion

#region XLua.__XLua_Gen_Delegate851
    public delegate flyUpRoad_TaskDespDB __XLua_Gen_Delegate851(int key);
#endregion

#region XLua.__XLua_Gen_Delegate852
    public delegate free_vip_gradeDB __XLua_Gen_Delegate852(int key);
#endregion

#region XLua.__XLua_Gen_Delegate853
    public delegate function_showDB __XLua_Gen_Delegate853(int key);
#endregion

#region XLua.__XLua_Gen_Delegate854
    public delegate func_dynamic_openDB __XLua_Gen_Delegate854(int key);
#endregion

#region XLua.__XLua_Gen_Delegate855
    public delegate FusionSystemDB __XLua_Gen_Delegate855(int key);
#endregion

#region XLua.__XLua_Gen_Delegate856
    public delegate FusionTypeSystemDB __XLua_Gen_Delegate856(int key);
#endregion

#region XLua.__XLua_Gen_Delegate857
    /// <summary>
    /// key is object here as well, returning global_configDB.
    /// </summary>
    public delegate global_configDB __XLua_Gen_Delegate857(object key);
#endregion

#region XLua.__XLua_Gen_Delegate858
    /// <summary>
    /// Back to an int key, returning godBeastDB.
    /// </summary>
    public delegate godBeastDB __XLua_Gen_Delegate858(int key);
#endregion

#region XLua.__XLua_Gen_Delegate859
    public delegate godBeast_stageDB __XLua_Gen_Delegate859(int key);
#endregion

#region XLua.__XLua_Gen_Delegate860
    public delegate godBeast_suitDB __XLua_Gen_Delegate860(int key);
#endregion

#region XLua.__XLua_Gen_Delegate861
    public delegate godBeast_typeDB __XLua_Gen_Delegate861(int key);
#endregion

#region XLua.__XLua_Gen_Delegate862
    public delegate godhood_consumeDB __XLua_Gen_Delegate862(int key);
#endregion

#region XLua.__XLua_Gen_Delegate863
    public delegate GodPowerBaseAttrTypeDB __XLua_Gen_Delegate863(int key);
#endregion

#region XLua.__XLua_Gen_Delegate864
    public delegate GodPowerBossDB __XLua_Gen_Delegate864(int key);
#endregion

#region XLua.__XLua_Gen_Delegate865
    public delegate GodPowerEquipConfigDB __XLua_Gen_Delegate865(int key);
#endregion

#region XLua.__XLua_Gen_Delegate866
    public delegate GodPowerEquipPublicDB __XLua_Gen_Delegate866(int key);
#endregion

#region XLua.__XLua_Gen_Delegate867
    public delegate GodPowerEquipStrengthenDB __XLua_Gen_Delegate867(int key);
#endregion

#region XLua.__XLua_Gen_Delegate868
    public delegate GodPowerEquipSuitDB __XLua_Gen_Delegate868(int key);
#endregion

#region XLua.__XLua_Gen_Delegate869
    public delegate GodPowerShopDB __XLua_Gen_Delegate869(int key);
#endregion

#region XLua.__XLua_Gen_Delegate870
    public delegate GodPowerSubSystemDB __XLua_Gen_Delegate870(int key);
#endregion

#region XLua.__XLua_Gen_Delegate871
    public delegate GodPowerValueLevelDB __XLua_Gen_Delegate871(int key);
#endregion

#region XLua.__XLua_Gen_Delegate872
    public delegate godSkill_appearanceDB __XLua_Gen_Delegate872(int key);
#endregion

#region XLua.__XLua_Gen_Delegate873
    public delegate godWeapon_baseDB __XLua_Gen_Delegate873(int key);
#endregion

#region XLua.__XLua_Gen_Delegate874
    public delegate godWeapon_gossipArrayDB __XLua_Gen_Delegate874(int key);
#endregion

#region XLua.__XLua_Gen_Delegate875
    public delegate godWeapon_refineDB __XLua_Gen_Delegate875(int key);
#endregion

#region XLua.__XLua_Gen_Delegate876
    public delegate godWeapon_refineSpiritDB __XLua_Gen_Delegate876(int key);
#endregion

#region XLua.__XLua_Gen_Delegate877
    public delegate godWeapon_spiritSymbolDB __XLua_Gen_Delegate877(int key);
#endregion

#region XLua.__XLua_Gen_Delegate878
    public delegate godWeapon_strengthenDB __XLua_Gen_Delegate878(int key);
#endregion

#region XLua.__XLua_Gen_Delegate879
    public delegate GossipArrayDB __XLua_Gen_Delegate879(int key);
#endregion

#region XLua.__XLua_Gen_Delegate880
    public delegate grab_flag_war_configDB __XLua_Gen_Delegate880(int key);
#endregion

#region XLua.__XLua_Gen_Delegate881
    public delegate grab_flag_war_rank_awardDB __XLua_Gen_Delegate881(int key);
#endregion

#region XLua.__XLua_Gen_Delegate882
    public delegate Group_configDB __XLua_Gen_Delegate882(int key);
#endregion

#region XLua.__XLua_Gen_Delegate883
    public delegate group_copy_configDB __XLua_Gen_Delegate883(int key);
#endregion

#region XLua.__XLua_Gen_Delegate884
    public delegate guide_configDB __XLua_Gen_Delegate884(int key);
#endregion

#region XLua.__XLua_Gen_Delegate885
    public delegate guide_step_configDB __XLua_Gen_Delegate885(int key);
#endregion

#region XLua.__XLua_Gen_Delegate886
    public delegate GuildActCfgDB __XLua_Gen_Delegate886(int key);
#endregion

#region XLua.__XLua_Gen_Delegate887
    public delegate GuildDomainDailyExpDB __XLua_Gen_Delegate887(int key);
#endregion

#region XLua.__XLua_Gen_Delegate888
    public delegate GuildDomainWarPublicCfgDB __XLua_Gen_Delegate888(int key);
#endregion

#region XLua.__XLua_Gen_Delegate889
    public delegate GuildMartialClubDB __XLua_Gen_Delegate889(int key);
#endregion

#region XLua.__XLua_Gen_Delegate890
    public delegate GuildMiscDB __XLua_Gen_Delegate890(int key);
#endregion

#region XLua.__XLua_Gen_Delegate891
    public delegate guildPrivilegeDB __XLua_Gen_Delegate891(int key);
#endregion

#region XLua.__XLua_Gen_Delegate892
    public delegate GuildRaisePigCopyDB __XLua_Gen_Delegate892(int key);
#endregion

#region XLua.__XLua_Gen_Delegate893
    public delegate GuildRaisePigsLevelAwardDB __XLua_Gen_Delegate893(int key);
#endregion

#region XLua.__XLua_Gen_Delegate894
    public delegate GuildRaisePigsPublicDB __XLua_Gen_Delegate894(int key);
#endregion

#region XLua.__XLua_Gen_Delegate895
    public delegate GuildSecretPlaceCfgDB __XLua_Gen_Delegate895(int key);
#endregion

#region XLua.__XLua_Gen_Delegate896
    public delegate GuildTitleDB __XLua_Gen_Delegate896(int key);
#endregion

#region XLua.__XLua_Gen_Delegate897
    public delegate GuildVaultDB __XLua_Gen_Delegate897(int key);
#endregion

#region XLua.__XLua_Gen_Delegate898
    public delegate GuildWelfareDB __XLua_Gen_Delegate898(int key);
#endregion

#region XLua.__XLua_Gen_Delegate899
    public delegate GuildWineShopDB __XLua_Gen_Delegate899(int key);
#endregion

#region XLua.__XLua_Gen_Delegate900
    public delegate GuildWingRoomDB __XLua_Gen_Delegate900(int key);
#endregion

#region XLua.__XLua_Gen_Delegate901
    public delegate guild_assistDB __XLua_Gen_Delegate901(int key);
#endregion

#region XLua.__XLua_Gen_Delegate902
    public delegate Guild_bossDB __XLua_Gen_Delegate902(int key);
#endregion

#region XLua.__XLua_Gen_Delegate903
    public delegate guild_groupBuyDB __XLua_Gen_Delegate903(int key);
#endregion

#region XLua.__XLua_Gen_Delegate904
    public delegate Guild_levelDB __XLua_Gen_Delegate904(int key);
#endregion

#region XLua.__XLua_Gen_Delegate905
    public delegate guild_skillDB __XLua_Gen_Delegate905(int key);
#endregion

#region XLua.__XLua_Gen_Delegate906
    public delegate Guild_upgradeDB __XLua_Gen_Delegate906(int key);
#endregion

#region XLua.__XLua_Gen_Delegate907
    public delegate guild_war_awardDB __XLua_Gen_Delegate907(int key);
#endregion

#region XLua.__XLua_Gen_Delegate908
    public delegate guild_wine_shop_refreshDB __XLua_Gen_Delegate908(int key);
#endregion

#region XLua.__XLua_Gen_Delegate909
    public delegate handbook_seedeDB __XLua_Gen_Delegate909(int key);
#endregion

#region XLua.__XLua_Gen_Delegate910
    public delegate headiconDB __XLua_Gen_Delegate910(int key);
#endregion

#region XLua.__XLua_Gen_Delegate911
    public delegate HelpDB __XLua_Gen_Delegate911(int key);
#endregion

#region XLua.__XLua_Gen_Delegate912
    public delegate helpSystemXSCfgDB __XLua_Gen_Delegate912(int key);
#endregion

#region XLua.__XLua_Gen_Delegate913
    public delegate HeroCfgDB __XLua_Gen_Delegate913(int key);
#endregion

#region XLua.__XLua_Gen_Delegate914
    public delegate HeroOfficialPositionDB __XLua_Gen_Delegate914(int key);
#endregion

#region XLua.__XLua_Gen_Delegate915
    public delegate HeroRecruitRuleDB __XLua_Gen_Delegate915(int key);
#endregion

#region XLua.__XLua_Gen_Delegate916
    public delegate HeroUpLevelDB __XLua_Gen_Delegate916(int key);
#endregion

#region XLua.__XLua_Gen_Delegate917
    public delegate HeroUpStarDB __XLua_Gen_Delegate917(int key);
#endregion

#region XLua.__XLua_Gen_Delegate918
    public delegate hiddenWeapon_baseDB __XLua_Gen_Delegate918(int key);
#endregion

#region XLua.__XLua_Gen_Delegate919
    public delegate hiddenWeapon_publicDB __XLua_Gen_Delegate919(int key);
#endregion

#region XLua.__XLua_Gen_Delegate920
    public delegate hiddenWeapon_superAttrDB __XLua_Gen_Delegate920(int key);
#endregion

#region XLua.__XLua_Gen_Delegate921
    public delegate hjwq_make_configDB __XLua_Gen_Delegate921(int key);
#endregion

#region XLua.__XLua_Gen_Delegate922
    public delegate housePet_baseDB __XLua_Gen_Delegate922(int key);
#endregion

#region XLua.__XLua_Gen_Delegate923
    public delegate housePet_levelDB __XLua_Gen_Delegate923(int key);
#endregion

#region XLua.__XLua_Gen_Delegate924
    public delegate housePet_refineDB __XLua_Gen_Delegate924(int key);
#endregion

#region XLua.__XLua_Gen_Delegate925
    public delegate housePet_starDB __XLua_Gen_Delegate925(int key);
#endregion

#region XLua.__XLua_Gen_Delegate926
    public delegate huodongzhouDB __XLua_Gen_Delegate926(int key);
#endregion

#region XLua.__XLua_Gen_Delegate927
    /// <summary>
    /// Part of the int-key run, returning itemdefDB.
    /// </summary>
    public delegate itemdefDB __XLua_Gen_Delegate927(int key);
#endregion

#region XLua.__XLua_Gen_Delegate928
    public delegate jinjie_fb_configDB __XLua_Gen_Delegate928(int key);
#endregion

#region XLua.__XLua_Gen_Delegate929
    public delegate jobskilldefDB __XLua_Gen_Delegate929(int key);
#endregion

#region XLua.__XLua_Gen_Delegate930
    public delegate jqfb_configDB __XLua_Gen_Delegate930(int key);
#endregion

#region XLua.__XLua_Gen_Delegate931
    public delegate jumpmapDB __XLua_Gen_Delegate931(int key);
#endregion

#region XLua.__XLua_Gen_Delegate932
    public delegate jumpmapdataDB __XLua_Gen_Delegate932(int key);
#endregion

#region XLua.__XLua_Gen_Delegate933
    public delegate jyfb_configDB __XLua_Gen_Delegate933(int key);
#endregion

#region XLua.__XLua_Gen_Delegate934
    public delegate KillDevilCfgDB __XLua_Gen_Delegate934(int key);
#endregion

#region XLua.__XLua_Gen_Delegate935
    public delegate kingkneelDB __XLua_Gen_Delegate935(int key);
#endregion

#region XLua.__XLua_Gen_Delegate936
    public delegate kufuconfigDB __XLua_Gen_Delegate936(int key);
#endregion

#region XLua.__XLua_Gen_Delegate937
    public delegate level_bag_slotDB __XLua_Gen_Delegate937(int key);
#endregion

#region XLua.__XLua_Gen_Delegate938
    public delegate level_noticeDB __XLua_Gen_Delegate938(int key);
#endregion

#region XLua.__XLua_Gen_Delegate939
    public delegate level_rewardDB __XLua_Gen_Delegate939(int key);
#endregion

#region XLua.__XLua_Gen_Delegate940
    public delegate lieximoku_award_configDB __XLua_Gen_Delegate940(int key);
#endregion

#region XLua.__XLua_Gen_Delegate941
    public delegate lieximoku_configDB __XLua_Gen_Delegate941(int key);
#endregion

#region XLua.__XLua_Gen_Delegate942
    public delegate lightWeaponCfgDB __XLua_Gen_Delegate942(int key);
#endregion

#region XLua.__XLua_Gen_Delegate943
    public delegate lightWeaponInscriptionDB __XLua_Gen_Delegate943(int key);
#endregion

#region XLua.__XLua_Gen_Delegate944
    public delegate lightWeaponInscriptionSuitDB __XLua_Gen_Delegate944(int key);
#endregion

#region XLua.__XLua_Gen_Delegate945
    public delegate lightWeaponLevelDB __XLua_Gen_Delegate945(int key);
#endregion

#region XLua.__XLua_Gen_Delegate946
    public delegate lightWeaponPublicDB __XLua_Gen_Delegate946(int key);
#endregion

#region XLua.__XLua_Gen_Delegate947
    public delegate lightWeaponSkillDB __XLua_Gen_Delegate947(int key);
#endregion

#region XLua.__XLua_Gen_Delegate948
    public delegate lightWeaponStepDB __XLua_Gen_Delegate948(int key);
#endregion

#region XLua.__XLua_Gen_Delegate949
    public delegate love_value_addDB __XLua_Gen_Delegate949(int key);
#endregion

#region XLua.__XLua_Gen_Delegate950
    public delegate main_btn_configDB __XLua_Gen_Delegate950(int key);
#endregion

#region XLua.__XLua_Gen_Delegate951
    public delegate mapconnectDB __XLua_Gen_Delegate951(int key);
#endregion

#region XLua.__XLua_Gen_Delegate952
    public delegate MapHealDB __XLua_Gen_Delegate952(int key);
#endregion

#region XLua.__XLua_Gen_Delegate953
    /// <summary>
    /// Another object key, returning mapinfoDB. Its neighbours on either side take int keys.
    /// </summary>
    public delegate mapinfoDB __XLua_Gen_Delegate953(object key);
#endregion

#region XLua.__XLua_Gen_Delegate954
    public delegate MapLightRingDB __XLua_Gen_Delegate954(int key);
#endregion

#region XLua.__XLua_Gen_Delegate955
    /// <summary>
    /// An object key, returning MapUnitySizeDB.
    /// </summary>
    public delegate MapUnitySizeDB __XLua_Gen_Delegate955(object key);
#endregion

#region XLua.__XLua_Gen_Delegate956
    /// <summary>
    /// An object key, returning map_cdnDB.
    /// </summary>
    public delegate map_cdnDB __XLua_Gen_Delegate956(object key);
#endregion

#region XLua.__XLua_Gen_Delegate957
    public delegate marriageDB __XLua_Gen_Delegate957(int key);
#endregion

#region XLua.__XLua_Gen_Delegate958
    public delegate marriage_ring_attri_csv_jsonDB __XLua_Gen_Delegate958(int key);
#endregion

#region XLua.__XLua_Gen_Delegate959
    public delegate meal_configDB __XLua_Gen_Delegate959(int key);
#endregion

#region XLua.__XLua_Gen_Delegate960
    public delegate MeditationPublicCfgDB __XLua_Gen_Delegate960(int key);
#endregion

#region XLua.__XLua_Gen_Delegate961
    public delegate model_colliderDB __XLua_Gen_Delegate961(int key);
#endregion

#region XLua.__XLua_Gen_Delegate962
    public delegate ModulesNameConfigDB __XLua_Gen_Delegate962(int key);
#endregion

#region XLua.__XLua_Gen_Delegate963
    public delegate mondefDB __XLua_Gen_Delegate963(int key);
#endregion

#region XLua.__XLua_Gen_Delegate964
    /// <summary>
    /// An object key, returning mongenDB, while mondefDB just above takes an int.
    /// </summary>
    public delegate mongenDB __XLua_Gen_Delegate964(object key);
#endregion

#region XLua.__XLua_Gen_Delegate965
    public delegate MonthAndWeekCardDB __XLua_Gen_Delegate965(int key);
#endregion

#region XLua.__XLua_Gen_Delegate966
    public delegate mood_rank_awardDB __XLua_Gen_Delegate966(int key);
#endregion

#region XLua.__XLua_Gen_Delegate967
    public delegate MountAdvancedCfgDB __XLua_Gen_Delegate967(int key);
#endregion

#region XLua.__XLua_Gen_Delegate968
    public delegate MountBloodlineCfgDB __XLua_Gen_Delegate968(int key);
#endregion

#region XLua.__XLua_Gen_Delegate969
    public delegate MountBossDB __XLua_Gen_Delegate969(int key);
#endregion

#region XLua.__XLua_Gen_Delegate970
    public delegate mounting_yDB __XLua_Gen_Delegate970(int key);
#endregion

#region XLua.__XLua_Gen_Delegate971
    public delegate MountLevelCfgDB __XLua_Gen_Delegate971(int key);
#endregion

#region XLua.__XLua_Gen_Delegate972
    public delegate MountPublicCfgDB __XLua_Gen_Delegate972(int key);
#endregion

#region XLua.__XLua_Gen_Delegate973
    public delegate MountSkillCfgDB __XLua_Gen_Delegate973(int key);
#endregion

#region XLua.__XLua_Gen_Delegate974
    public delegate MountWashingMarrowCfgDB __XLua_Gen_Delegate974(int key);
#endregion

#region XLua.__XLua_Gen_Delegate975
    public delegate name_libraryDB __XLua_Gen_Delegate975(int key);
#endregion

#region XLua.__XLua_Gen_Delegate976
    public delegate npcdefDB __XLua_Gen_Delegate976(int key);
#endregion

#region XLua.__XLua_Gen_Delegate977
    public delegate npcgenDB __XLua_Gen_Delegate977(int key);
#endregion

#region XLua.__XLua_Gen_Delegate978
    public delegate npc_bjzg_funcDB __XLua_Gen_Delegate978(int key);
#endregion

#region XLua.__XLua_Gen_Delegate979
    public delegate online_rewardDB __XLua_Gen_Delegate979(int key);
#endregion

#region XLua.__XLua_Gen_Delegate980
    public delegate optional_skillDB __XLua_Gen_Delegate980(int key);
#endregion

#region XLua.__XLua_Gen_Delegate981
    public delegate peakedness_fight_configDB __XLua_Gen_Delegate981(int key);
#endregion

#region XLua.__XLua_Gen_Delegate982
    public delegate peakedness_fight_rank_awardDB __XLua_Gen_Delegate982(int key);
#endregion

#region XLua.__XLua_Gen_Delegate983
    public delegate personal_shop_baseDB __XLua_Gen_Delegate983(int key);
#endregion

#region XLua.__XLua_Gen_Delegate984
    public delegate personal_shop_itemDB __XLua_Gen_Delegate984(int key);
#endregion

#region XLua.__XLua_Gen_Delegate985
    public delegate PetArenaAwardsDB __XLua_Gen_Delegate985(int key);
#endregion

#region XLua.__XLua_Gen_Delegate986
    public delegate PetArenaDailyRankAwardsDB __XLua_Gen_Delegate986(int key);
#endregion

#region XLua.__XLua_Gen_Delegate987
    public delegate PetPassBarrieMiscConfigDB __XLua_Gen_Delegate987(int key);
#endregion

#region XLua.__XLua_Gen_Delegate988
    public delegate PetPassBarrierChapterConfigDB __XLua_Gen_Delegate988(int key);
#endregion

#region XLua.__XLua_Gen_Delegate989
    public delegate PetPassBarrierConfigDB __XLua_Gen_Delegate989(int key);
#endregion

#region XLua.__XLua_Gen_Delegate990
    public delegate PetPassBarrierTeamRuleDB __XLua_Gen_Delegate990(int key);
#endregion

#region XLua.__XLua_Gen_Delegate991
    public delegate pet_baseDB __XLua_Gen_Delegate991(int key);
#endregion

#region XLua.__XLua_Gen_Delegate992
    public delegate pet_embattleDB __XLua_Gen_Delegate992(int key);
#endregion

#region XLua.__XLua_Gen_Delegate993
    public delegate pet_equip_evolutionDB __XLua_Gen_Delegate993(int key);
#endregion

#region XLua.__XLua_Gen_Delegate994
    public delegate pet_equip_hole_act_cfgDB __XLua_Gen_Delegate994(int key);
#endregion

#region XLua.__XLua_Gen_Delegate995
    public delegate pet_equip_infoDB __XLua_Gen_Delegate995(int key);
#endregion

#region XLua.__XLua_Gen_Delegate996
    public delegate pet_equip_main_attrDB __XLua_Gen_Delegate996(int key);
#endregion

#region XLua.__XLua_Gen_Delegate997
    public delegate pet_feedDB __XLua_Gen_Delegate997(int key);
#endregion

#region XLua.__XLua_Gen_Delegate998
    public delegate pet_feed_unlockDB __XLua_Gen_Delegate998(int key);
#endregion

#region XLua.__XLua_Gen_Delegate999
    /// <summary>
    /// The last delegate in this namespace: an int key returning pet_fetterDB, with the same
    /// single-argument shape as the run before it.
    /// </summary>
    public delegate pet_fetterDB __XLua_Gen_Delegate999(int key);
#endregion
}

namespace YIMEngine {
#region YIMEngine.AccusationDealResult
    /// <summary>
    /// Backed by int with explicit values 0 to 2. default(AccusationDealResult) is
    /// ACCUSATIONRESULT_IGNORE, so a field never assigned reads as that member.
    /// </summary>
    public enum AccusationDealResult : int
    {
        ACCUSATIONRESULT_IGNORE = 0,
        ACCUSATIONRESULT_WARNING = 1,
        /// <summary>
        /// FROBIDDEN is spelled as it stands; 2 is the highest defined value of this enum.
        /// </summary>
        ACCUSATIONRESULT_FROBIDDEN_SPEAK = 2,
    }
#endregion

#region YIMEngine.AddFriendStatus
    /// <summary>
    /// Because STATUS_ADD_SUCCESS is 0, it is also default(AddFriendStatus), which an unassigned
    /// field or a zeroed struct member takes.
    /// </summary>
    public enum AddFriendStatus : int
    {
        STATUS_ADD_SUCCESS = 0,
        STATUS_ADD_FAILED = 1,
        /// <summary>
        /// Two separate waiting states follow at 2 and 3, so code testing for a pending request has
        /// to check both values.
        /// </summary>
        STATUS_WAIT_OTHER_VALIDATE = 2,
        STATUS_WAIT_ME_VALIDATE = 3,
    }
#endregion

#region YIMEngine.AudioDeviceStatus
    /// <summary>
    /// These four values are what OnGetMicrophoneStatus receives in the interface below.
    /// STATUS_AVAILABLE is 0 and is also the default value.
    /// </summary>
    public enum AudioDeviceStatus : int
    {
        STATUS_AVAILABLE = 0,
        STATUS_NO_AUTHORITY = 1,
        STATUS_MUTE = 2,
        STATUS_UNAVAILABLE = 3,
    }
#endregion

#region YIMEngine.ChatType
    /// <summary>
    /// Unknow, spelled as it stands, is 0, so default(ChatType) is Unknow rather than either real
    /// chat kind.
    /// </summary>
    public enum ChatType : int
    {
        Unknow = 0,
        PrivateChat = 1,
        RoomChat = 2,
    }
#endregion

#region YIMEngine.CodingFormat
    /// <summary>
    /// Only two members, 0 and 1. Any other int cast to this type is accepted by the language but
    /// names no member.
    /// </summary>
    public enum CodingFormat : int
    {
        CODING_OPUS = 0,
        CODING_AMR = 1,
    }
#endregion

#region YIMEngine.AudioPlayListen
    /// <summary>
    /// Every implementing class must supply both callbacks. The microphone callback carries only an
    /// AudioDeviceStatus and no path.
    /// </summary>
    public interface AudioPlayListen
    {
        /// <summary>
        /// errorcode and path arrive together, so an implementation can tell which played file the
        /// result belongs to.
        /// </summary>
        void OnPlayCompletion(ErrorCode errorcode, string path);

        void OnGetMicrophoneStatus(AudioDeviceStatus status);

    }
#endregion

#region YIMEngine.ChatRoomListen
    /// <summary>
    /// Implementers supply six callbacks. Four of them report the outcome of join, leave, leave-all
    /// and member-count operations with an ErrorCode, and the other two report room membership
    /// changes with no ErrorCode.
    /// </summary>
    public interface ChatRoomListen
    {
        /// <summary>
        /// The room ID is a string here, and it is passed as strChatRoomID rather than the
        /// strRoomID used by later callbacks.
        /// </summary>
        void OnJoinRoom(ErrorCode errorcode, string strChatRoomID);

        void OnLeaveRoom(ErrorCode errorcode, string strChatRoomID);

        /// <summary>
        /// Receives only an ErrorCode with no room ID, so one call covers every room at once.
        /// </summary>
        void OnLeaveAllRooms(ErrorCode errorcode);

        /// <summary>
        /// This callback and the next have no ErrorCode parameter; each receives a room ID and a
        /// user ID.
        /// </summary>
        void OnUserJoinChatRoom(string strRoomID, string strUserID);

        void OnUserLeaveChatRoom(string strRoomID, string strUserID);

        /// <summary>
        /// count is a uint, so it can never be negative. Copying it into an int with an unchecked
        /// cast wraps values above int.MaxValue, for example 4,294,967,295 becomes -1.
        /// </summary>
        void OnGetRoomMemberCount(ErrorCode errorcode, string strRoomID, uint count);

    }
#endregion
}
