/*
 * Defines protobuf-net message contracts: a boss id and level pair, a ranking message built from
 * rank entries, and key/value entries that travel with the ranking. Each class only holds
 * properties, and its ProtoMember tag numbers fix the wire layout, so the tag numbers decide
 * compatibility, not the property order or names. The ranking message nests rank entries twice, as
 * a repeated list and as a single selfRank entry, and also carries a repeated list of key/value
 * nodes. Every class keeps an extension object so that fields with undeclared tags survive a
 * decode and re-encode.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace BossMeet
{
	[Serializable, ProtoContract(Name = @"S_C_BossInfo")]
	public class S_C_BossInfo : IExtensible
	{
		private int _id;
		/// <summary>
		/// Tag 1 is encoded as a plain varint. IsRequired makes protobuf-net write it even when the
		/// value is 0. Because TwosComplement does not zigzag, a negative value takes ten bytes on
		/// the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}
		
		private int _nBossLevel;
		[ProtoMember(2, IsRequired = true, Name = @"nBossLevel", DataFormat = DataFormat.TwosComplement)]
		public int nBossLevel
		{
			get
			{
				return _nBossLevel;
			}
			set
			{
				_nBossLevel = value;
			}
		}

		/// <summary>
		/// Holds data for tags this class does not declare. Extensible.GetExtensionObject creates
		/// it on first use only when createIfMissing is true, so it can stay null.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	[Serializable, ProtoContract(Name = @"HurtRankNode")]
	public class HurtRankNode : IExtensible
	{
		private int _nRank;
		[ProtoMember(1, IsRequired = true, Name = @"nRank", DataFormat = DataFormat.TwosComplement)]
		public int nRank
		{
			get
			{
				return _nRank;
			}
			set
			{
				_nRank = value;
			}
		}
		
		private string _sName;
		[ProtoMember(2, IsRequired = true, Name = @"sName", DataFormat = DataFormat.Default)]
		public string sName
		{
			get
			{
				return _sName;
			}
			set
			{
				_sName = value;
			}
		}
		
		private long _nHurt;
		/// <summary>
		/// The 64-bit value is also written as a varint, so large hurt totals cost up to ten bytes
		/// and stay exact.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"nHurt", DataFormat = DataFormat.TwosComplement)]
		public long nHurt
		{
			get
			{
				return _nHurt;
			}
			set
			{
				_nHurt = value;
			}
		}
		
		private int _nType;
		[ProtoMember(4, IsRequired = true, Name = @"nType", DataFormat = DataFormat.TwosComplement)]
		public int nType
		{
			get
			{
				return _nType;
			}
			set
			{
				_nType = value;
			}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	[Serializable, ProtoContract(Name = @"ExtraDataNode")]
	public class ExtraDataNode : IExtensible
	{
		private int _nKey;
		[ProtoMember(1, IsRequired = true, Name = @"nKey", DataFormat = DataFormat.TwosComplement)]
		public int nKey
		{
			get
			{
				return _nKey;
			}
			set
			{
				_nKey = value;
			}
		}
		
		private string _sVal;
		[ProtoMember(2, IsRequired = true, Name = @"sVal", DataFormat = DataFormat.Default)]
		public string sVal
		{
			get
			{
				return _sVal;
			}
			set
			{
				_sVal = value;
			}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
	[Serializable, ProtoContract(Name = @"S_C_HurtRank")]
	public class S_C_HurtRank : IExtensible
	{
		/// <summary>
		/// Both repeated fields are created here because their properties have no setter.
		/// protobuf-net appends decoded items to these existing lists. An empty list writes nothing
		/// for tags 2 and 4.
		/// </summary>
		public S_C_HurtRank()
		{
			this._list = new List<HurtRankNode>();
			this._extra = new List<ExtraDataNode>();
		}
		
		private int _id;
		[ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}
		
		private readonly List<HurtRankNode> _list;
		/// <summary>
		/// A repeated field has no IsRequired flag, so it may be absent or occur many times. Each
		/// element is a length-delimited HurtRankNode carrying its own four required tags.
		/// </summary>
		[ProtoMember(2, Name = @"list", DataFormat = DataFormat.Default)]
		public List<HurtRankNode> list
		{
			get
			{
				return _list;
			}
		}
		
		private HurtRankNode _selfRank;
		/// <summary>
		/// This is a single nested HurtRankNode, separate from the list, so it is encoded even if
		/// the same entry also appears in list.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"selfRank", DataFormat = DataFormat.Default)]
		public HurtRankNode selfRank
		{
			get
			{
				return _selfRank;
			}
			set
			{
				_selfRank = value;
			}
		}
		
		private readonly List<ExtraDataNode> _extra;

		[ProtoMember(4, Name = @"extra", DataFormat = DataFormat.Default)]
		public List<ExtraDataNode> extra
		{
			get
			{
				return _extra;
			}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
