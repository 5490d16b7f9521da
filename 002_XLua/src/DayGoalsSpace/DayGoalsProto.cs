/*
 * Protobuf-net message contracts: the DayGoalsSpace types carry integer goal data, with
 * DayGoalsPageInfo holding a list of DayGoalsSingleInfo entries, and the DanMu types carry send
 * requests, results and flags, two of which embed a BlockDanMu sub-message. Every type follows one
 * pattern: a private backing field per property, a private static delegate per constructor and
 * accessor, and an IExtensible hook that keeps fields the class does not declare. Each accessor
 * copies its delegate into a local and, when it is set, hands the whole read or write to it
 * instead of touching the backing field, so behaviour can be replaced at run time without editing
 * the class. The constructor hook runs after normal initialization rather than instead of it. The
 * numbers in the ProtoMember attributes form the wire layout and must stay the same on both sides
 * of any exchange.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using XLua;
/// <summary>
/// 与记录相关的消息类
/// </summary>
namespace DayGoalsSpace
{
	/// <summary>
	/// The contract Name is the message name used in schema output and is never written to the byte
	/// stream, so renaming the class leaves the encoding unchanged while changing a ProtoMember
	/// number breaks it.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DayGoalsScore")]
	public class DayGoalsScore : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field initializers have already run when the hook is called, so it sees _nScore at 0 and
		/// extensionObject null; it adds to construction and cannot skip it.
		/// </summary>
		public DayGoalsScore() {
			// Copying the static into a local means the null test and the call use the same
			// delegate even if the field is reassigned between them.
			global::System.Action<DayGoalsScore> ctor = _c__Hotfix0_ctor;
			if (ctor != null) ctor(this);
		}
		/// <summary>
		/// Static, so one hook serves every instance of this class; while it is null the
		/// constructor does nothing beyond field initialization.
		/// </summary>
		private static global::System.Action<DayGoalsScore> _c__Hotfix0_ctor;
		private static global::System.Func<DayGoalsScore, int> __Hotfix0_get_nScore;
		private static global::System.Action<DayGoalsScore, int> __Hotfix0_set_nScore;
		/// <summary>
		/// Backing store used only when the matching hooks are null; while a set hook is installed,
		/// assignments never reach it.
		/// </summary>
		private int _nScore;
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// IsRequired makes protobuf-net write the field even at its default of 0; TwosComplement
		/// writes it as a plain varint of seven payload bits per byte, so 300 takes two bytes and
		/// any negative value, being sign-extended to 64 bits, takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nScore
		{
			get
			{
				global::System.Func<DayGoalsScore, int> func = __Hotfix0_get_nScore;
				// With a get hook set, the backing field is bypassed, so a value stored earlier
				// without a hook can be hidden from readers.
				return func != null ? func(this) : _nScore;
			}
			set {
				global::System.Action<DayGoalsScore, int> func = __Hotfix0_set_nScore;
				// The early return is what makes a set hook replace the store rather than observe
				// it; this call leaves _nScore unchanged.
				if (func != null) { func(this, value); return; }
				_nScore = value; }
		}
  
		/// <summary>
		/// Shared by all instances; when null, the library default below manages the per-instance
		/// extension buffer.
		/// </summary>
		private static global::System.Func<DayGoalsScore, bool, global::ProtoBuf.IExtension> _Hotfix15_GetExtensionObject;
		/// <summary>
		/// Explicit interface implementation, reached only through IExtensible; protobuf-net calls
		/// it to keep fields whose numbers this class does not declare and to write them back out
		/// on serialization, so such data survives a read and re-write.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Extensible.GetExtensionObject creates the buffer lazily through the ref: with
			// createIfMissing false it returns what extensionObject already holds, which stays
			// null for messages that never carried undeclared fields.
			return _Hotfix15_GetExtensionObject != null
				? _Hotfix15_GetExtensionObject(this, createIfMissing)
					: global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Same single required int under tag 1 as DayGoalsScore, and the byte stream holds no type
	/// name, so nState of 5 and nScore of 5 encode to identical bytes; the reader must know which
	/// type to decode into.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DayGoalsState")]
	public class DayGoalsState : global::ProtoBuf.IExtensible
	{
		public DayGoalsState() {
			global::System.Action<DayGoalsState> ctor = _c__Hotfix0_ctor;
			if (ctor != null) ctor(this);
		}
		/// <summary>
		/// Each class keeps its own static hooks, so a hook installed on DayGoalsScore has no
		/// effect here.
		/// </summary>
		private static global::System.Action<DayGoalsState> _c__Hotfix0_ctor;
		private static global::System.Func<DayGoalsState, int> __Hotfix0_get_nState;
		private static global::System.Action<DayGoalsState, int> __Hotfix0_set_nState;
		private int _nState;
		private global::ProtoBuf.IExtension extensionObject;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nState
		{
			get
			{
				global::System.Func<DayGoalsState, int> func = __Hotfix0_get_nState;
				return func != null ? func(this) : _nState;
			}
			set {
				global::System.Action<DayGoalsState, int> func = __Hotfix0_set_nState;
				if (func != null) { func(this, value); return; }
				_nState = value; }
		}
  
		private static global::System.Func<DayGoalsState, bool, global::ProtoBuf.IExtension> _Hotfix15_GetExtensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return _Hotfix15_GetExtensionObject != null
				? _Hotfix15_GetExtensionObject(this, createIfMissing)
					: global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Two required ints under tags 1 and 2; with both at 0 the message still encodes as two
	/// tag/value pairs, one byte each, four bytes in all, because IsRequired stops default values
	/// from being skipped.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DayGoalsLock")]
	public class DayGoalsLock : global::ProtoBuf.IExtensible
	{
		public DayGoalsLock() {
			global::System.Action<DayGoalsLock> ctor = _c__Hotfix0_ctor;
			if (ctor != null) ctor(this);
		}
		private static global::System.Action<DayGoalsLock> _c__Hotfix0_ctor;
		/// <summary>
		/// Getter and setter hooks are separate statics, so one can be set without the other; with
		/// only a get hook, writes still land in _nDay while reads come from the hook.
		/// </summary>
		private static global::System.Func<DayGoalsLock, int> __Hotfix0_get_nDay;
		private static global::System.Action<DayGoalsLock, int> __Hotfix0_set_nDay;
		private static global::System.Func<DayGoalsLock, int> __Hotfix0_get_nLock;
		private static global::System.Action<DayGoalsLock, int> __Hotfix0_set_nLock;
		private int _nDay;
		private int _nLock;
		private global::ProtoBuf.IExtension extensionObject;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nDay
		{
			get
			{
				global::System.Func<DayGoalsLock, int> func = __Hotfix0_get_nDay;
				return func != null ? func(this) : _nDay;
			}
			set {
				global::System.Action<DayGoalsLock, int> func = __Hotfix0_set_nDay;
				if (func != null) { func(this, value); return; }
				_nDay = value; }
		}
		/// <summary>
		/// Tag 2 is what identifies nLock in the stream; the order of properties in the class plays
		/// no part.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nLock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLock
		{
			get
			{
				global::System.Func<DayGoalsLock, int> func = __Hotfix0_get_nLock;
				return func != null ? func(this) : _nLock;
			}
			set {
				global::System.Action<DayGoalsLock, int> func = __Hotfix0_set_nLock;
				if (func != null) { func(this, value); return; }
				_nLock = value; }
		}
  
		private static global::System.Func<DayGoalsLock, bool, global::ProtoBuf.IExtension> _Hotfix15_GetExtensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return _Hotfix15_GetExtensionObject != null
				? _Hotfix15_GetExtensionObject(this, createIfMissing)
					: global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// The only type here with a repeated field: curDay and curIndex are required ints, and tabList
	/// holds DayGoalsSingleInfo sub-messages.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DayGoalsPageInfo")]
	public class DayGoalsPageInfo : global::ProtoBuf.IExtensible
	{
		public DayGoalsPageInfo() {
			// The list is created before the hook runs and before any deserialization, because
			// tabList has no setter and protobuf-net fills a get-only list by adding items to the
			// instance the getter returns.
			_tabList = new System.Collections.Generic.List<DayGoalsSingleInfo>();
			global::System.Action<DayGoalsPageInfo> ctor = _c__Hotfix0_ctor;
			if (ctor != null) ctor(this);
		}
		private static global::System.Action<DayGoalsPageInfo> _c__Hotfix0_ctor;
		private static global::System.Func<DayGoalsPageInfo, int> __Hotfix0_get_curDay;
		private static global::System.Action<DayGoalsPageInfo, int> __Hotfix0_set_curDay;
		private static global::System.Func<DayGoalsPageInfo, int> __Hotfix0_get_curIndex;
		private static global::System.Action<DayGoalsPageInfo, int> __Hotfix0_set_curIndex;
		/// <summary>
		/// Only a getter hook exists for tabList since the property has no setter; a hook that
		/// returns another list changes what every reader of tabList sees.
		/// </summary>
		private static global::System.Func<DayGoalsPageInfo, System.Collections.Generic.List<DayGoalsSingleInfo>> __Hotfix0_get_tabList;
		private int _curDay;
		private int _curIndex;
		/// <summary>
		/// readonly keeps one list for the object's lifetime; its contents change, the reference
		/// never does.
		/// </summary>
		private readonly System.Collections.Generic.List<DayGoalsSingleInfo> _tabList;
		private global::ProtoBuf.IExtension extensionObject;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"curDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int curDay
		{
			get
			{
				global::System.Func<DayGoalsPageInfo, int> func = __Hotfix0_get_curDay;
				return func != null ? func(this) : _curDay;
			}
			set {
				global::System.Action<DayGoalsPageInfo, int> func = __Hotfix0_set_curDay;
				if (func != null) { func(this, value); return; }
				_curDay = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"curIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int curIndex
		{
			get
			{
				global::System.Func<DayGoalsPageInfo, int> func = __Hotfix0_get_curIndex;
				return func != null ? func(this) : _curIndex;
			}
			set {
				global::System.Action<DayGoalsPageInfo, int> func = __Hotfix0_set_curIndex;
				if (func != null) { func(this, value); return; }
				_curIndex = value; }
		}
		/// <summary>
		/// Not required: each element is written as its own length-prefixed entry under tag 3, so
		/// three entries give three tag-3 records and an empty list writes nothing, making an empty
		/// and an absent tabList decode alike. Merging into an existing object appends to the items
		/// already present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"tabList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DayGoalsSingleInfo> tabList
		{
			get
			{
				global::System.Func<DayGoalsPageInfo, System.Collections.Generic.List<DayGoalsSingleInfo>> func = __Hotfix0_get_tabList;
				return func != null ? func(this) : _tabList;
			}
		}
  
		/// <summary>
		/// Separate from the other classes' statics, so replacing extension handling here touches
		/// only DayGoalsPageInfo.
		/// </summary>
		private static global::System.Func<DayGoalsPageInfo, bool, global::ProtoBuf.IExtension> _Hotfix15_GetExtensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return _Hotfix15_GetExtensionObject != null
				? _Hotfix15_GetExtensionObject(this, createIfMissing)
					: global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Element type of DayGoalsPageInfo.tabList; all three ints are required, so every list entry
	/// carries nID, nSpeed and nState even when they are 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DayGoalsSingleInfo")]
	public class DayGoalsSingleInfo : global::ProtoBuf.IExtensible
	{
		public DayGoalsSingleInfo() {
			global::System.Action<DayGoalsSingleInfo> ctor = _c__Hotfix0_ctor;
			if (ctor != null) ctor(this);
		}
		private static global::System.Action<DayGoalsSingleInfo> _c__Hotfix0_ctor;
		private static global::System.Func<DayGoalsSingleInfo, int> __Hotfix0_get_nID;
		private static global::System.Action<DayGoalsSingleInfo, int> __Hotfix0_set_nID;
		private static global::System.Func<DayGoalsSingleInfo, int> __Hotfix0_get_nSpeed;
		private static global::System.Action<DayGoalsSingleInfo, int> __Hotfix0_set_nSpeed;
		private static global::System.Func<DayGoalsSingleInfo, int> __Hotfix0_get_nState;
		private static global::System.Action<DayGoalsSingleInfo, int> __Hotfix0_set_nState;
		private int _nID;
		private int _nSpeed;
		private int _nState;
		private global::ProtoBuf.IExtension extensionObject;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nID
		{
			get
			{
				global::System.Func<DayGoalsSingleInfo, int> func = __Hotfix0_get_nID;
				return func != null ? func(this) : _nID;
			}
			set {
				global::System.Action<DayGoalsSingleInfo, int> func = __Hotfix0_set_nID;
				if (func != null) { func(this, value); return; }
				_nID = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSpeed
		{
			get
			{
				global::System.Func<DayGoalsSingleInfo, int> func = __Hotfix0_get_nSpeed;
				return func != null ? func(this) : _nSpeed;
			}
			set {
				global::System.Action<DayGoalsSingleInfo, int> func = __Hotfix0_set_nSpeed;
				if (func != null) { func(this, value); return; }
				_nSpeed = value; }
		}
		/// <summary>
		/// This nState is tag 3 of its own message and has no link on the wire to
		/// DayGoalsState.nState, which is tag 1 of a different message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nState
		{
			get
			{
				global::System.Func<DayGoalsSingleInfo, int> func = __Hotfix0_get_nState;
				return func != null ? func(this) : _nState;
			}
			set {
				global::System.Action<DayGoalsSingleInfo, int> func = __Hotfix0_set_nState;
				if (func != null) { func(this, value); return; }
				_nState = value; }
		}
  
		private static global::System.Func<DayGoalsSingleInfo, bool, global::ProtoBuf.IExtension> _Hotfix15_GetExtensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return _Hotfix15_GetExtensionObject != null
				? _Hotfix15_GetExtensionObject(this, createIfMissing)
					: global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Same two-int layout as DayGoalsLock; because the stream carries no type name, a DayGoalsLock
	/// payload decodes as this type with nDay landing in reqDay and nLock in reqIndex.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DayGoalsDayIndex")]
	public class DayGoalsDayIndex : global::ProtoBuf.IExtensible
	{
		public DayGoalsDayIndex() {
			global::System.Action<DayGoalsDayIndex> ctor = _c__Hotfix0_ctor;
			if (ctor != null) ctor(this);
		}
		private static global::System.Action<DayGoalsDayIndex> _c__Hotfix0_ctor;
		private static global::System.Func<DayGoalsDayIndex, int> __Hotfix0_get_reqDay;
		private static global::System.Action<DayGoalsDayIndex, int> __Hotfix0_set_reqDay;
		private static global::System.Func<DayGoalsDayIndex, int> __Hotfix0_get_reqIndex;
		private static global::System.Action<DayGoalsDayIndex, int> __Hotfix0_set_reqIndex;
		private int _reqDay;
		private int _reqIndex;
		private global::ProtoBuf.IExtension extensionObject;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reqDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int reqDay
		{
			get
			{
				global::System.Func<DayGoalsDayIndex, int> func = __Hotfix0_get_reqDay;
				return func != null ? func(this) : _reqDay;
			}
			set {
				global::System.Action<DayGoalsDayIndex, int> func = __Hotfix0_set_reqDay;
				if (func != null) { func(this, value); return; }
				_reqDay = value; }
		}
		/// <summary>
		/// Tag 2, required; reqIndex of 0 is still written, so a reader can't tell an explicit 0
		/// from a default by its absence.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"reqIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int reqIndex
		{
			get
			{
				global::System.Func<DayGoalsDayIndex, int> func = __Hotfix0_get_reqIndex;
				return func != null ? func(this) : _reqIndex;
			}
			set {
				global::System.Action<DayGoalsDayIndex, int> func = __Hotfix0_set_reqIndex;
				if (func != null) { func(this, value); return; }
				_reqIndex = value; }
		}
  
		private static global::System.Func<DayGoalsDayIndex, bool, global::ProtoBuf.IExtension> _Hotfix15_GetExtensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return _Hotfix15_GetExtensionObject != null
				? _Hotfix15_GetExtensionObject(this, createIfMissing)
					: global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}
/// <summary>
/// 这是与弹幕指令相关的消息类
/// </summary>
namespace DanMu
{
	/// <summary>
	/// Pairs a required int with an embedded BlockDanMu sub-message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_DisIcon")]
	public class S_C_DisIcon : global::ProtoBuf.IExtensible
	{
		public S_C_DisIcon() {
			global::System.Action<S_C_DisIcon> ctor = _c__Hotfix0_ctor;
			if (ctor != null) ctor(this);
		}
		private static global::System.Action<S_C_DisIcon> _c__Hotfix0_ctor;
		private static global::System.Func<S_C_DisIcon, int> __Hotfix0_get_nDisTextArea;
		private static global::System.Action<S_C_DisIcon, int> __Hotfix0_set_nDisTextArea;
		private static global::System.Func<S_C_DisIcon, global::DanMu.BlockDanMu> __Hotfix0_get_bDisFlag;
		private static global::System.Action<S_C_DisIcon, global::DanMu.BlockDanMu> __Hotfix0_set_bDisFlag;
		private int _nDisTextArea;
		/// <summary>
		/// A reference type that starts null; nothing in this class creates a BlockDanMu, so one
		/// must be assigned before bBlock is read through it.
		/// </summary>
		private global::DanMu.BlockDanMu _bDisFlag;
		private global::ProtoBuf.IExtension extensionObject;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nDisTextArea", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nDisTextArea
		{
			get
			{
				global::System.Func<S_C_DisIcon, int> func = __Hotfix0_get_nDisTextArea;
				return func != null ? func(this) : _nDisTextArea;
			}
			set {
				global::System.Action<S_C_DisIcon, int> func = __Hotfix0_set_nDisTextArea;
				if (func != null) { func(this, value); return; }
				_nDisTextArea = value; }
		}
		/// <summary>
		/// DataFormat.Default on a contract type writes it as a length-prefixed nested message
		/// under tag 2; a BlockDanMu with bBlock true is two bytes inside, so the field totals four
		/// bytes with its tag and length.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bDisFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::DanMu.BlockDanMu bDisFlag
		{
			get
			{
				global::System.Func<S_C_DisIcon, global::DanMu.BlockDanMu> func = __Hotfix0_get_bDisFlag;
				return func != null ? func(this) : _bDisFlag;
			}
			set {
				global::System.Action<S_C_DisIcon, global::DanMu.BlockDanMu> func = __Hotfix0_set_bDisFlag;
				if (func != null) { func(this, value); return; }
				_bDisFlag = value; }
		}
  
		/// <summary>
		/// The extension buffer belongs to this outer message; undeclared fields inside the nested
		/// BlockDanMu go to that object's own buffer.
		/// </summary>
		private static global::System.Func<S_C_DisIcon, bool, global::ProtoBuf.IExtension> _Hotfix15_GetExtensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return _Hotfix15_GetExtensionObject != null
				? _Hotfix15_GetExtensionObject(this, createIfMissing)
					: global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// The only message here with a string field, paired with a required int type code.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_SendDanMu")]
	public class C_S_SendDanMu : global::ProtoBuf.IExtensible
	{
		public C_S_SendDanMu() {
			global::System.Action<C_S_SendDanMu> ctor = _c__Hotfix0_ctor;
			if (ctor != null) ctor(this);
		}
		private static global::System.Action<C_S_SendDanMu> _c__Hotfix0_ctor;
		private static global::System.Func<C_S_SendDanMu, string> __Hotfix0_get_strLable;
		private static global::System.Action<C_S_SendDanMu, string> __Hotfix0_set_strLable;
		private static global::System.Func<C_S_SendDanMu, int> __Hotfix0_get_nDanMuType;
		private static global::System.Action<C_S_SendDanMu, int> __Hotfix0_set_nDanMuType;
		/// <summary>
		/// Starts null; the constructor assigns no label.
		/// </summary>
		private string _strLable;
		private int _nDanMuType;
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Strings are written as UTF-8 behind a length prefix that counts bytes, not characters,
		/// so a two-character CJK label takes six bytes of payload.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strLable", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strLable
		{
			get
			{
				global::System.Func<C_S_SendDanMu, string> func = __Hotfix0_get_strLable;
				return func != null ? func(this) : _strLable;
			}
			set {
				global::System.Action<C_S_SendDanMu, string> func = __Hotfix0_set_strLable;
				if (func != null) { func(this, value); return; }
				_strLable = value; }
		}
		/// <summary>
		/// Tag 2, required, written as a plain varint like the other ints in this file.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nDanMuType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nDanMuType
		{
			get
			{
				global::System.Func<C_S_SendDanMu, int> func = __Hotfix0_get_nDanMuType;
				return func != null ? func(this) : _nDanMuType;
			}
			set {
				global::System.Action<C_S_SendDanMu, int> func = __Hotfix0_set_nDanMuType;
				if (func != null) { func(this, value); return; }
				_nDanMuType = value; }
		}
  
		private static global::System.Func<C_S_SendDanMu, bool, global::ProtoBuf.IExtension> _Hotfix15_GetExtensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return _Hotfix15_GetExtensionObject != null
				? _Hotfix15_GetExtensionObject(this, createIfMissing)
					: global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Carries a single required bool.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_SendDanMu")]
	public class S_C_SendDanMu : global::ProtoBuf.IExtensible
	{
		public S_C_SendDanMu() {
			global::System.Action<S_C_SendDanMu> ctor = _c__Hotfix0_ctor;
			if (ctor != null) ctor(this);
		}
		private static global::System.Action<S_C_SendDanMu> _c__Hotfix0_ctor;
		private static global::System.Func<S_C_SendDanMu, bool> __Hotfix0_get_bSuccess;
		private static global::System.Action<S_C_SendDanMu, bool> __Hotfix0_set_bSuccess;
		private bool _bSuccess;
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Bools are written as a one-byte varint of 0 or 1; IsRequired means false is written too
		/// rather than left out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bSuccess
		{
			get
			{
				global::System.Func<S_C_SendDanMu, bool> func = __Hotfix0_get_bSuccess;
				return func != null ? func(this) : _bSuccess;
			}
			set {
				global::System.Action<S_C_SendDanMu, bool> func = __Hotfix0_set_bSuccess;
				if (func != null) { func(this, value); return; }
				_bSuccess = value; }
		}
  
		private static global::System.Func<S_C_SendDanMu, bool, global::ProtoBuf.IExtension> _Hotfix15_GetExtensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return _Hotfix15_GetExtensionObject != null
				? _Hotfix15_GetExtensionObject(this, createIfMissing)
					: global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Carries only the BlockDanMu sub-message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_FreshCheckBox")]
	public class S_C_FreshCheckBox : global::ProtoBuf.IExtensible
	{
		public S_C_FreshCheckBox() {
			global::System.Action<S_C_FreshCheckBox> ctor = _c__Hotfix0_ctor;
			if (ctor != null) ctor(this);
		}
		private static global::System.Action<S_C_FreshCheckBox> _c__Hotfix0_ctor;
		private static global::System.Func<S_C_FreshCheckBox, global::DanMu.BlockDanMu> __Hotfix0_get_bDisFlag;
		private static global::System.Action<S_C_FreshCheckBox, global::DanMu.BlockDanMu> __Hotfix0_set_bDisFlag;
		private global::DanMu.BlockDanMu _bDisFlag;
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The tag is 2 with no tag 1 declared in this class, so an S_C_DisIcon payload decoded as
		/// this type fills bDisFlag and sends nDisTextArea into the extension buffer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bDisFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::DanMu.BlockDanMu bDisFlag
		{
			get
			{
				// As with every getter here, a set get hook decides the returned object, which may
				// differ from the one last assigned.
				global::System.Func<S_C_FreshCheckBox, global::DanMu.BlockDanMu> func = __Hotfix0_get_bDisFlag;
				return func != null ? func(this) : _bDisFlag;
			}
			set {
				global::System.Action<S_C_FreshCheckBox, global::DanMu.BlockDanMu> func = __Hotfix0_set_bDisFlag;
				if (func != null) { func(this, value); return; }
				_bDisFlag = value; }
		}
  
		private static global::System.Func<S_C_FreshCheckBox, bool, global::ProtoBuf.IExtension> _Hotfix15_GetExtensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return _Hotfix15_GetExtensionObject != null
				? _Hotfix15_GetExtensionObject(this, createIfMissing)
					: global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Single-bool sub-message embedded by S_C_DisIcon and S_C_FreshCheckBox; it is also a full
	/// contract and can be serialized on its own.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BlockDanMu")]
	public class BlockDanMu : global::ProtoBuf.IExtensible
	{
		public BlockDanMu() {
			global::System.Action<BlockDanMu> ctor = _c__Hotfix0_ctor;
			if (ctor != null) ctor(this);
		}
		private static global::System.Action<BlockDanMu> _c__Hotfix0_ctor;
		private static global::System.Func<BlockDanMu, bool> __Hotfix0_get_bBlock;
		private static global::System.Action<BlockDanMu, bool> __Hotfix0_set_bBlock;
		/// <summary>
		/// Defaults to false until assigned or read from the stream.
		/// </summary>
		private bool _bBlock;
		private global::ProtoBuf.IExtension extensionObject;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bBlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bBlock
		{
			get
			{
				global::System.Func<BlockDanMu, bool> func = __Hotfix0_get_bBlock;
				return func != null ? func(this) : _bBlock;
			}
			set {
				// A set hook here also governs writes made on a BlockDanMu held inside either
				// enclosing message, since they share this class's statics.
				global::System.Action<BlockDanMu, bool> func = __Hotfix0_set_bBlock;
				if (func != null) { func(this, value); return; }
				_bBlock = value; }
		}
  
		private static global::System.Func<BlockDanMu, bool, global::ProtoBuf.IExtension> _Hotfix15_GetExtensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return _Hotfix15_GetExtensionObject != null
				? _Hotfix15_GetExtensionObject(this, createIfMissing)
					: global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Carries a single required int.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_OpenTextArea")]
	public class S_C_OpenTextArea : global::ProtoBuf.IExtensible
	{
		public S_C_OpenTextArea() {
			global::System.Action<S_C_OpenTextArea> ctor = _c__Hotfix0_ctor;
			if (ctor != null) ctor(this);
		}
		private static global::System.Action<S_C_OpenTextArea> _c__Hotfix0_ctor;
		private static global::System.Func<S_C_OpenTextArea, int> __Hotfix0_get_nCoolTime;
		private static global::System.Action<S_C_OpenTextArea, int> __Hotfix0_set_nCoolTime;
		private int _nCoolTime;
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Plain int32 varint like the counters above: values 0 to 127 fit one byte, 128 needs two,
		/// and a negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCoolTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCoolTime
		{
			get
			{
				global::System.Func<S_C_OpenTextArea, int> func = __Hotfix0_get_nCoolTime;
				return func != null ? func(this) : _nCoolTime;
			}
			set {
				global::System.Action<S_C_OpenTextArea, int> func = __Hotfix0_set_nCoolTime;
				if (func != null) { func(this, value); return; }
				_nCoolTime = value; }
		}
  
		private static global::System.Func<S_C_OpenTextArea, bool, global::ProtoBuf.IExtension> _Hotfix15_GetExtensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Same lazy default as the other classes: without a hook and with createIfMissing
			// false, this returns null until an undeclared field has been read into this instance.
			return _Hotfix15_GetExtensionObject != null
				? _Hotfix15_GetExtensionObject(this, createIfMissing)
					: global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}
