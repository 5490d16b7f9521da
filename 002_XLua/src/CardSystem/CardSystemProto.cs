/*
 * Defines protobuf-net message contracts for a card feature. Each class holds plain fields, and
 * each public property is bound to a numbered protobuf tag. The serializer builds instances and
 * fills or reads these properties, so no logic here runs beyond storing values. Classes refer to
 * each other by type: s_c_card_fate_data holds FateNode items, s_c_card_active_fate holds one
 * FateNode, and s_c_card_jhTrain_data holds a list of JhTrainInfo. Each class also keeps its own
 * extension store for fields it does not declare.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace CardSystem
{

	/// <summary>
	/// Carries a single required int under tag 1. Names and tag numbers in these contracts are the
	/// wire identity, so renaming the C# property is harmless but renumbering a tag breaks
	/// compatibility with already-encoded data.
	/// </summary>
	[ProtoContract(Name = @"c_s_card_get_fate_data")]
	[Serializable]
	public class c_s_card_get_fate_data : IExtensible
	{
		/// <summary>
		/// Gives the serializer a public parameterless constructor for creating instances while
		/// reading.
		/// </summary>
		public c_s_card_get_fate_data() {}
		
		private int _chapterId;
		/// <summary>
		/// IsRequired makes protobuf-net write this field even when it is 0, so a zero chapterId
		/// still appears on the wire. TwosComplement encodes it as a plain varint: small positive
		/// values take one or two bytes, but any negative value takes ten.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"chapterId", DataFormat = DataFormat.TwosComplement)]
		public int chapterId
		{
			get => _chapterId;
			set { _chapterId = value; }
		}
		/// <summary>
		/// Stays null until GetExtensionObject is called with createIfMissing true. It holds fields
		/// read from the wire that this class does not declare, so those fields survive a read and
		/// a later write.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// Implemented explicitly, so it is reachable only through an IExtensible reference, which
		/// is how protobuf-net calls it.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[ProtoContract(Name = @"s_c_card_fate_data")]
	[Serializable]
	public class s_c_card_fate_data : IExtensible
	{
		public s_c_card_fate_data() {}
		
		private ChapterInfo _data;
		/// <summary>
		/// A nested ChapterInfo message written as a length-delimited sub-message under tag 1.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"data", DataFormat = DataFormat.Default)]
		public ChapterInfo data
		{
			get => _data;
			set { _data = value; }
		}
		/// <summary>
		/// The list is created once and never replaced. Protobuf-net adds decoded items to this
		/// existing instance, so reading into an object that already has entries appends to them
		/// rather than clearing them. An empty list writes nothing.
		/// </summary>
		private readonly List<CardSystem.FateNode> _fateList = new List<CardSystem.FateNode>();
		[ProtoMember(2, Name = @"fateList", DataFormat = DataFormat.Default)]
		public List<CardSystem.FateNode> fateList => _fateList;
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[ProtoContract(Name = @"c_s_card_active_fate")]
	[Serializable]
	public class c_s_card_active_fate : IExtensible
	{
		public c_s_card_active_fate() {}
		
		private int _chapterId;
		/// <summary>
		/// The chapter and fate ids use tags 1 and 2, and both are written even when they are 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"chapterId", DataFormat = DataFormat.TwosComplement)]
		public int chapterId
		{
			get => _chapterId;
			set { _chapterId = value; }
		}
		private int _fateId;
		[ProtoMember(2, IsRequired = true, Name = @"fateId", DataFormat = DataFormat.TwosComplement)]
		public int fateId
		{
			get => _fateId;
			set { _fateId = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[ProtoContract(Name = @"s_c_card_active_fate")]
	[Serializable]
	public class s_c_card_active_fate : IExtensible
	{
		public s_c_card_active_fate() {}
		
		private int _chapterId;
		[ProtoMember(1, IsRequired = true, Name = @"chapterId", DataFormat = DataFormat.TwosComplement)]
		public int chapterId
		{
			get => _chapterId;
			set { _chapterId = value; }
		}
		/// <summary>
		/// The single FateNode under tag 2 is written as a nested message, unlike the FateNode list
		/// in s_c_card_fate_data.
		/// </summary>
		private FateNode _newInfo;
		[ProtoMember(2, IsRequired = true, Name = @"newInfo", DataFormat = DataFormat.Default)]
		public FateNode newInfo
		{
			get => _newInfo;
			set { _newInfo = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[ProtoContract(Name = @"c_s_card_get_tips_info")]
	[Serializable]
	public class c_s_card_get_tips_info : IExtensible
	{
		public c_s_card_get_tips_info() {}
		
		private int _cardItemId;
		[ProtoMember(1, IsRequired = true, Name = @"cardItemId", DataFormat = DataFormat.TwosComplement)]
		public int cardItemId
		{
			get => _cardItemId;
			set { _cardItemId = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[ProtoContract(Name = @"s_c_card_tips_info")]
	[Serializable]
	public class s_c_card_tips_info : IExtensible
	{
		public s_c_card_tips_info() {}
		
		private int _cardItemId;
		[ProtoMember(1, IsRequired = true, Name = @"cardItemId", DataFormat = DataFormat.TwosComplement)]
		public int cardItemId
		{
			get => _cardItemId;
			set { _cardItemId = value; }
		}
		/// <summary>
		/// Repeated ints are not marked packed, so each element gets its own tag byte and varint.
		/// For example, [3, 5] under tag 2 encodes as 0x10 0x03 0x10 0x05, which is four bytes.
		/// </summary>
		private readonly List<int> _fateKeyList = new List<int>();
		[ProtoMember(2, Name = @"fateKeyList", DataFormat = DataFormat.TwosComplement)]
		public List<int> fateKeyList => _fateKeyList;

		/// <summary>
		/// Tag 3 is a separate list with its own storage, so entries in fateKeyList and
		/// jhFateKeyList never mix.
		/// </summary>
		private readonly List<int> _jhFateKeyList = new List<int>();
		[ProtoMember(3, Name = @"jhFateKeyList", DataFormat = DataFormat.TwosComplement)]
		public List<int> jhFateKeyList => _jhFateKeyList;

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[ProtoContract(Name = @"c_s_card_decompose")]
	[Serializable]
	public class c_s_card_decompose : IExtensible
	{
		public c_s_card_decompose() {}
		
		private int _cardItemId;
		[ProtoMember(1, IsRequired = true, Name = @"cardItemId", DataFormat = DataFormat.TwosComplement)]
		public int cardItemId
		{
			get => _cardItemId;
			set { _cardItemId = value; }
		}
		private int _num;
		/// <summary>
		/// Nothing here checks the range of num, so zero or negative counts are passed through as
		/// given. Negative counts also cost ten bytes on the wire.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"num", DataFormat = DataFormat.TwosComplement)]
		public int num
		{
			get => _num;
			set { _num = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[ProtoContract(Name = @"s_c_card_decompose")]
	[Serializable]
	public class s_c_card_decompose : IExtensible
	{
		public s_c_card_decompose() {}
		
		private int _cardItemId;
		[ProtoMember(1, IsRequired = true, Name = @"cardItemId", DataFormat = DataFormat.TwosComplement)]
		public int cardItemId
		{
			get => _cardItemId;
			set { _cardItemId = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[ProtoContract(Name = @"c_s_card_fusion")]
	[Serializable]
	public class c_s_card_fusion : IExtensible
	{
		public c_s_card_fusion() {}
		
		private int _cardItemId;
		[ProtoMember(1, IsRequired = true, Name = @"cardItemId", DataFormat = DataFormat.TwosComplement)]
		public int cardItemId
		{
			get => _cardItemId;
			set { _cardItemId = value; }
		}
		private int _num;
		[ProtoMember(2, IsRequired = true, Name = @"num", DataFormat = DataFormat.TwosComplement)]
		public int num
		{
			get => _num;
			set { _num = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[ProtoContract(Name = @"s_c_card_fusion")]
	[Serializable]
	public class s_c_card_fusion : IExtensible
	{
		public s_c_card_fusion() {}
		
		private int _cardItemId;
		[ProtoMember(1, IsRequired = true, Name = @"cardItemId", DataFormat = DataFormat.TwosComplement)]
		public int cardItemId
		{
			get => _cardItemId;
			set { _cardItemId = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Three required ints under tags 1 to 3. This type is used as the element type of
	/// s_c_card_jhTrain_data.list.
	/// </summary>
	[ProtoContract(Name = @"JhTrainInfo")]
	[Serializable]
	public class JhTrainInfo : IExtensible
	{
		public JhTrainInfo() {}
		
		private int _tp;
		[ProtoMember(1, IsRequired = true, Name = @"tp", DataFormat = DataFormat.TwosComplement)]
		public int tp
		{
			get => _tp;
			set { _tp = value; }
		}
		private int _remainFreeNum;
		/// <summary>
		/// Written even when 0, so a receiver always sees an explicit remainFreeNum.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"remainFreeNum", DataFormat = DataFormat.TwosComplement)]
		public int remainFreeNum
		{
			get => _remainFreeNum;
			set { _remainFreeNum = value; }
		}
		private int _freeCD;
		[ProtoMember(3, IsRequired = true, Name = @"freeCD", DataFormat = DataFormat.TwosComplement)]
		public int freeCD
		{
			get => _freeCD;
			set { _freeCD = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[ProtoContract(Name = @"s_c_card_jhTrain_data")]
	[Serializable]
	public class s_c_card_jhTrain_data : IExtensible
	{
		public s_c_card_jhTrain_data() {}
		
		/// <summary>
		/// Each JhTrainInfo element is written as its own length-delimited entry under tag 1. Their
		/// order in the list is the order on the wire.
		/// </summary>
		private readonly List<CardSystem.JhTrainInfo> _list = new List<CardSystem.JhTrainInfo>();
		[ProtoMember(1, Name = @"list", DataFormat = DataFormat.Default)]
		public List<CardSystem.JhTrainInfo> list => _list;
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Item id, count and bind flag are written as three required varints under tags 1 to 3,
	/// including zero values.
	/// </summary>
	[ProtoContract(Name = @"CardItemInfo")]
	[Serializable]
	public class CardItemInfo : IExtensible
	{
		public CardItemInfo() {}
		
		private int _itemId;
		[ProtoMember(1, IsRequired = true, Name = @"itemId", DataFormat = DataFormat.TwosComplement)]
		public int itemId
		{
			get => _itemId;
			set { _itemId = value; }
		}
		private int _num;
		[ProtoMember(2, IsRequired = true, Name = @"num", DataFormat = DataFormat.TwosComplement)]
		public int num
		{
			get => _num;
			set { _num = value; }
		}
		private int _bind;
		/// <summary>
		/// Stored as a raw int with no restriction to two values, so any integer round-trips
		/// unchanged.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"bind", DataFormat = DataFormat.TwosComplement)]
		public int bind
		{
			get => _bind;
			set { _bind = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
