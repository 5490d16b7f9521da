/*
 * Declares protobuf-net message contracts exchanged between two sides. They are a guild-name
 * query, a reply with level, exp, quality and countdown integers, a message with an item id and a
 * count, a query keyed by one integer, and a reply holding a list of AttackInfoNode rows. Each
 * class is a plain property bag. The numbers in the ProtoMember attributes, not property order,
 * define the wire layout, so renumbering a field breaks compatibility with the other side. Fields
 * the contract does not know are kept in each class's extension object, so they survive a
 * read-and-rewrite.
 */
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;
namespace RaisePigs
{
	/// <summary>
	/// C_S 请求年兽升级进度
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"C_S_GetPigGrowthProgress")]
	[global::System.Serializable]
	public class C_S_GetPigGrowthProgress : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net builds instances through this parameterless constructor when reading. The
		/// guild name stays null until it is assigned or decoded.
		/// </summary>
		public C_S_GetPigGrowthProgress() {}
		
		private string _sGuildName;
		/// <summary>
		/// Field 1 is written as length-prefixed UTF-8. IsRequired = true tells protobuf-net to
		/// write the field even when it holds a default value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sGuildName
		{
			get => this._sGuildName;
			set => this._sGuildName = value;
		}

		/// <summary>
		/// Holds wire fields whose numbers match no ProtoMember in this class. It stays null until
		/// the helper is asked to create it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// This is the explicit IExtensible implementation that protobuf-net calls. Passing the
		/// field by ref lets the helper create and store the extension only when createIfMissing is
		/// true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	/// <summary>
	/// S_C 年兽成长进度
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"S_C_PigGrowthProgress")]
	[global::System.Serializable]
	public class S_C_PigGrowthProgress : global::ProtoBuf.IExtensible
	{
		public S_C_PigGrowthProgress() {}
		
		private string _sGuildName;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sGuildName
		{
			get => this._sGuildName;
			set => this._sGuildName = value;
		}

		private int _nPigLevel;
		/// <summary>
		/// Fields 2 to 5 use TwosComplement, which is a plain varint. A level of 300 takes two
		/// bytes, but any negative int is sign-extended and takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nPigLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nPigLevel
		{
			get => this._nPigLevel;
			set => this._nPigLevel = value;
		}

		private int _nPigExp;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nPigExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nPigExp
		{
			get => this._nPigExp;
			set => this._nPigExp = value;
		}

		private int _nPigQua;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nPigQua", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nPigQua
		{
			get => this._nPigQua;
			set => this._nPigQua = value;
		}

		private int _nUpLevelCountdown;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nUpLevelCountdown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nUpLevelCountdown
		{
			get => this._nUpLevelCountdown;
			set => this._nUpLevelCountdown = value;
		}

		private global::ProtoBuf.IExtension extensionObject;
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	/// <summary>
	/// C_S 喂猪
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"C_S_FeedPig")]
	[global::System.Serializable]
	public class C_S_FeedPig : global::ProtoBuf.IExtensible
	{
		public C_S_FeedPig() {}
		
		private int _nItemId;
		/// <summary>
		/// Item id and count are both required, so a count of 0 is still written as field 2 rather
		/// than left out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nItemId
		{
			get => this._nItemId;
			set => this._nItemId = value;
		}

		private int _nCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCount
		{
			get => this._nCount;
			set => this._nCount = value;
		}

		private global::ProtoBuf.IExtension extensionObject;
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	/// <summary>
	/// C_S 请求攻击年兽的记录
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"C_S_AttackInfo")]
	[global::System.Serializable]
	public class C_S_AttackInfo : global::ProtoBuf.IExtensible
	{
		public C_S_AttackInfo() {}
		
		private int _nUIID;
		/// <summary>
		/// A single required integer is the whole request body, so a 0 is still sent on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nUIID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nUIID
		{
			get => this._nUIID;
			set => this._nUIID = value;
		}

		private global::ProtoBuf.IExtension extensionObject;
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// One row of the S_C_AttackInfo list, encoded as a nested length-delimited message. All six
	/// fields are required, so each row carries every field even when a value is zero.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"AttackInfoNode")]
	[global::System.Serializable]
	public class AttackInfoNode : global::ProtoBuf.IExtensible
	{
		public AttackInfoNode() {}
		
		private int _nRank;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRank
		{
			get => this._nRank;
			set => this._nRank = value;
		}

		private string _sName;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sName
		{
			get => this._sName;
			set => this._sName = value;
		}

		private int _nCountry;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nCountry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCountry
		{
			get => this._nCountry;
			set => this._nCountry = value;
		}

		private string _sGuildName;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"sGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sGuildName
		{
			get => this._sGuildName;
			set => this._sGuildName = value;
		}

		private int _nLevel;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLevel
		{
			get => this._nLevel;
			set => this._nLevel = value;
		}

		private long _nDmg;
		/// <summary>
		/// The damage value is a long, encoded as a 64-bit varint. A value past int.MaxValue, such
		/// as 3,000,000,000, therefore round-trips without truncation.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"nDmg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nDmg
		{
			get => this._nDmg;
			set => this._nDmg = value;
		}

		private global::ProtoBuf.IExtension extensionObject;
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	/// <summary>
	/// S_C 攻击年兽的记录
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"S_C_AttackInfo")]
	[global::System.Serializable]
	public class S_C_AttackInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The constructor creates the list, so list is never null. Because the property has no
		/// setter, protobuf-net adds decoded rows into this existing instance.
		/// </summary>
		public S_C_AttackInfo() => this._list = new global::System.Collections.Generic.List<AttackInfoNode>();
		private readonly global::System.Collections.Generic.List<AttackInfoNode> _list;
		/// <summary>
		/// Repeated field 1 has no IsRequired. An empty list writes no bytes, and each row is
		/// written as its own field-1 entry in list order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<AttackInfoNode> list => _list;

		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// Works the same as the other message classes: unknown fields read for this list reply are
		/// kept here for re-serialization.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
