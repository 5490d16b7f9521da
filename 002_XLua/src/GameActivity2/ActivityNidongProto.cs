/*
 * Declares protobuf-net message contracts: plain data classes whose properties map to numbered
 * protobuf fields, so the ProtoBuf serializer can turn instances to and from the protobuf wire
 * format. MergeRedPacketPanel nests a ButtonState message, SuperTurnTablePanel holds a list of
 * SuperTurnTableNode messages, and several classes carry lists of CommonSpace.ItemNode. The
 * classes hold no logic and share no state, and each keeps its own extension object for fields its
 * contract does not declare. Every type carries XLua's Hotfix attribute, which marks it for Lua
 * hotfix injection.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using XLua;

namespace GameActivity2
{

	/// <summary>
	/// The contract name sets the message name in schemas protobuf-net produces. The field numbers
	/// below identify each value on the wire, not property names or order, so renumbering a member
	/// breaks compatibility with data already written.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MergeRedPacketPanel")]
	[Hotfix]
	public class MergeRedPacketPanel : IExtensible
	{
		/// <summary>
		/// The list is created here because tabDiamond has no setter: the serializer adds decoded
		/// entries to this instance. The property is therefore never null, and an empty list writes
		/// nothing for field 3.
		/// </summary>
		public MergeRedPacketPanel() { _tabDiamond = new global::System.Collections.Generic.List<int>(); }

		private int _nCountDown;
		/// <summary>
		/// IsRequired makes protobuf-net write this field even when it holds 0. TwosComplement
		/// encodes it as a plain varint, so a negative value such as -1 takes ten bytes on the wire
		/// rather than the one byte ZigZag would use.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCountDown
		{
			get { return _nCountDown; }
			set { _nCountDown = value; }
		}
		private string _strDes;
		/// <summary>
		/// Strings travel as length-prefixed UTF-8 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strDes
		{
			get { return _strDes; }
			set { _strDes = value; }
		}
		private readonly global::System.Collections.Generic.List<int> _tabDiamond;
		/// <summary>
		/// Not required and not packed, so each element is written as its own field-3 varint entry;
		/// a list of 3 values yields three separately tagged entries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name = @"tabDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> tabDiamond
		{
			get { return _tabDiamond; }
		}

		private int _nSumDiamond;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nSumDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSumDiamond
		{
			get { return _nSumDiamond; }
			set { _nSumDiamond = value; }
		}
		private ButtonState _nButton;
		/// <summary>
		/// This is a nested message, not an enum. It is written as a length-prefixed ButtonState
		/// sub-message, and the constructor does not create one, so it stays null until it is set
		/// or decoded.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"nButton", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ButtonState nButton
		{
			get { return _nButton; }
			set { _nButton = value; }
		}
		/// <summary>
		/// Holds fields read from the wire that this contract does not declare, so they survive a
		/// decode followed by a re-encode. GetExtensionObject creates it lazily, and only when
		/// asked with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Wraps a single integer in its own message so it can be nested under field 5 of
	/// MergeRedPacketPanel.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ButtonState")]
	[Hotfix]
	public class ButtonState : IExtensible
	{
		public ButtonState() {}
		
		private int _nState;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nState
		{
			get { return _nState; }
			set { _nState = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SuperTurnTablePanel")]
	[Hotfix]
	public class SuperTurnTablePanel : IExtensible
	{
		/// <summary>
		/// Both lists are created up front for the same reason as tabDiamond: they have no setters,
		/// so decoding fills these instances in place.
		/// </summary>
		public SuperTurnTablePanel() { _itemList = new global::System.Collections.Generic.List<global::CommonSpace.ItemNode>(); _turnTableLst = new global::System.Collections.Generic.List<SuperTurnTableNode>(); }

		private int _nCountDown;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCountDown
		{
			get { return _nCountDown; }
			set { _nCountDown = value; }
		}
		private string _sActDesc;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"sActDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sActDesc
		{
			get { return _sActDesc; }
			set { _sActDesc = value; }
		}
		private int _nSingleCost;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nSingleCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSingleCost
		{
			get { return _nSingleCost; }
			set { _nSingleCost = value; }
		}
		private int _nHaveValue;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nHaveValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nHaveValue
		{
			get { return _nHaveValue; }
			set { _nHaveValue = value; }
		}
		private readonly global::System.Collections.Generic.List<global::CommonSpace.ItemNode> _itemList;
		/// <summary>
		/// Each ItemNode is written as its own length-prefixed field-5 sub-message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name = @"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::CommonSpace.ItemNode> itemList
		{
			get { return _itemList; }
		}

		private readonly global::System.Collections.Generic.List<SuperTurnTableNode> _turnTableLst;
		/// <summary>
		/// Each SuperTurnTableNode is written as a separate field-6 sub-message in list order, and
		/// decoding appends them back in that order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, Name = @"turnTableLst", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SuperTurnTableNode> turnTableLst
		{
			get { return _turnTableLst; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// All seven fields are required, so every node written carries each of them, zero values
	/// included.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SuperTurnTableNode")]
	[Hotfix]
	public class SuperTurnTableNode : IExtensible
	{
		public SuperTurnTableNode() {}
		
		private int _nType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}
		private int _nState;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nState
		{
			get { return _nState; }
			set { _nState = value; }
		}
		private int _nHaveValue;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nHaveValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nHaveValue
		{
			get { return _nHaveValue; }
			set { _nHaveValue = value; }
		}
		private int _nMaxValue;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nMaxValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nMaxValue
		{
			get { return _nMaxValue; }
			set { _nMaxValue = value; }
		}
		private string _sName;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sName
		{
			get { return _sName; }
			set { _sName = value; }
		}
		private int _nAccumulative;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"nAccumulative", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nAccumulative
		{
			get { return _nAccumulative; }
			set { _nAccumulative = value; }
		}
		private int _nRecommend;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"nRecommend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRecommend
		{
			get { return _nRecommend; }
			set { _nRecommend = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Only field numbers 1 and 5 are used. The gap is part of the wire contract, so itemList must
	/// stay on 5 to match peers that read that number.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_ClickButton")]
	[Hotfix]
	public class S_C_ClickButton : IExtensible
	{
		/// <summary>
		/// Same pattern as the other list holders: a setter-less list that decoding fills, so
		/// itemList is never null.
		/// </summary>
		public S_C_ClickButton() { _itemList = new global::System.Collections.Generic.List<global::CommonSpace.ItemNode>(); }

		private int _nHaveValue;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nHaveValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nHaveValue
		{
			get { return _nHaveValue; }
			set { _nHaveValue = value; }
		}
		private readonly global::System.Collections.Generic.List<global::CommonSpace.ItemNode> _itemList;
		[global::ProtoBuf.ProtoMember(5, Name = @"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::CommonSpace.ItemNode> itemList
		{
			get { return _itemList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The two item lists share a type but stay distinct on the wire only because of their field
	/// numbers, 5 and 6.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ThankFeedbackPanel")]
	[Hotfix]
	public class ThankFeedbackPanel : IExtensible
	{
		/// <summary>
		/// Both lists exist from construction, so either one may be empty but neither is ever null.
		/// </summary>
		public ThankFeedbackPanel() { _itemList1 = new global::System.Collections.Generic.List<global::CommonSpace.ItemNode>(); _itemList2 = new global::System.Collections.Generic.List<global::CommonSpace.ItemNode>(); }

		private int _nCountDown;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCountDown
		{
			get { return _nCountDown; }
			set { _nCountDown = value; }
		}
		private string _sActDesc1;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"sActDesc1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sActDesc1
		{
			get { return _sActDesc1; }
			set { _sActDesc1 = value; }
		}
		private int _nLastRcgNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nLastRcgNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLastRcgNum
		{
			get { return _nLastRcgNum; }
			set { _nLastRcgNum = value; }
		}
		private int _nCanOpenNum;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nCanOpenNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCanOpenNum
		{
			get { return _nCanOpenNum; }
			set { _nCanOpenNum = value; }
		}
		private readonly global::System.Collections.Generic.List<global::CommonSpace.ItemNode> _itemList1;
		[global::ProtoBuf.ProtoMember(5, Name = @"itemList1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::CommonSpace.ItemNode> itemList1
		{
			get { return _itemList1; }
		}

		private readonly global::System.Collections.Generic.List<global::CommonSpace.ItemNode> _itemList2;
		[global::ProtoBuf.ProtoMember(6, Name = @"itemList2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::CommonSpace.ItemNode> itemList2
		{
			get { return _itemList2; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// This is the only contract here with an optional field: nNo is tracked as present or absent,
	/// not just by its value.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C_S_ThackFeedBack_Button")]
	[Hotfix]
	public class C_S_ThackFeedBack_Button : IExtensible
	{
		public C_S_ThackFeedBack_Button() {}
		
		private int _nType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}
		/// <summary>
		/// A null backing value means nNo was never set or decoded, and that is how the optional
		/// field is left off the wire.
		/// </summary>
		private int? _nNo;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nNo
		{
			// Reads as 0 when absent, so callers cannot tell an absent nNo from an explicit 0
			// without checking nNoSpecified.
			get { return _nNo ?? default(int); }
			// Assigning any value, even 0, marks the field present, so it will be written.
			set { _nNo = value; }
		}
		/// <summary>
		/// Hidden from property grids and from XML serialization, so only the value, not the
		/// presence flag, appears there.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public bool nNoSpecified
		{
			get { return _nNo != null; }
			// Acts only when the requested state differs from the current one. Setting true while
			// null stores 0, because this.nNo reads 0. Setting false while holding, say, 7 clears
			// it to null. Setting true while 7 is held keeps 7.
			set { if (value == (_nNo == null)) _nNo = value ? this.nNo : (int?)null; }
		}
		/// <summary>
		/// protobuf-net finds ShouldSerialize and Reset methods by name through reflection. These
		/// let it skip nNo when absent and clear it on reset, so renaming them silently breaks that
		/// link.
		/// </summary>
		private bool ShouldSerializenNo() { return nNoSpecified; }
		private void ResetnNo() { nNoSpecified = false; }

		/// <summary>
		/// As in the other contracts, unknown incoming fields are kept here; the presence flag
		/// above covers only nNo.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
