/*
 * Defines protobuf-net message contracts. One is a list of nodes pairing nCountry with state. Two
 * panel messages each pair content with an nCanGetTimes counter: an optional announce object in
 * one, a list of GuildDomainWarAdvance entries in the other. Two further messages carry only
 * nCanGetTimes. Every message keeps undeclared wire fields in an extension object created on
 * demand, so re-encoding a decoded message preserves them.
 */
namespace Country
{
	using System.Collections.Generic;
	using ProtoBuf;
	using System.ComponentModel;
	using System;
	
	
	/// <summary>
	/// Both fields are required ints, so a node writes tags 1 and 2 even when nCountry or state is
	/// 0.
	/// </summary>
	[Serializable, ProtoContract(Name=@"CountryStengthDataNode")]
	public class CountryStengthDataNode : IExtensible
	{
		private int _nCountry;
		[ProtoMember(1, IsRequired = true, Name=@"nCountry", DataFormat = DataFormat.TwosComplement)]
		public int nCountry
		{
			get { return _nCountry; }
			set { _nCountry = value; }
		}
		
		private int _state;
		[ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = DataFormat.TwosComplement)]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"S_C_CountryStengthData")]
	public class S_C_CountryStengthData : IExtensible
	{
		/// <summary>
		/// Repeated field 1 without packing: each node is written as its own length-delimited tag-1
		/// entry, and decoding appends to this existing list.
		/// </summary>
		private readonly List<Country.CountryStengthDataNode> _list = new List<Country.CountryStengthDataNode>();
		[ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
		public List<Country.CountryStengthDataNode> list
		{
			get { return _list; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"s_c_campWar_heavyweight_panel")]
	public class s_c_campWar_heavyweight_panel : IExtensible
	{
		/// <summary>
		/// Optional field: with DefaultValue(null), a null announce is left off the wire, and a
		/// missing tag 1 decodes back to null.
		/// </summary>
		private CampWarStu _announce;
		[ProtoMember(1, IsRequired = false, Name=@"announce", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public CampWarStu announce
		{
			get { return _announce; }
			set { _announce = value; }
		}
		
		/// <summary>
		/// This counter is tag 2 here but tag 1 in the result messages, because each message
		/// numbers its fields independently.
		/// </summary>
		private int _nCanGetTimes;
		[ProtoMember(2, IsRequired = true, Name=@"nCanGetTimes", DataFormat = DataFormat.TwosComplement)]
		public int nCanGetTimes
		{
			get { return _nCanGetTimes; }
			set { _nCanGetTimes = value; }
		}
		
		/// <summary>
		/// Created on demand to store undeclared wire fields, the same as in the other messages.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"s_c_get_campWar_heavyweight_result")]
	public class s_c_get_campWar_heavyweight_result : IExtensible
	{
		private int _nCanGetTimes;
		[ProtoMember(1, IsRequired = true, Name=@"nCanGetTimes", DataFormat = DataFormat.TwosComplement)]
		public int nCanGetTimes
		{
			get { return _nCanGetTimes; }
			set { _nCanGetTimes = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"s_c_guildDomainWar_heavyweight_panel")]
	public class s_c_guildDomainWar_heavyweight_panel : IExtensible
	{
		/// <summary>
		/// A read-only list of nested messages under tag 1. No count field accompanies it, so
		/// list.Count is the only size the receiver gets.
		/// </summary>
		private readonly List<GuildDomainWarAdvance> _guildList = new List<GuildDomainWarAdvance>();
		[ProtoMember(1, Name=@"guildList", DataFormat = DataFormat.Default)]
		public List<GuildDomainWarAdvance> guildList
		{
			get { return _guildList; }
		}
		
		private int _nCanGetTimes;
		[ProtoMember(2, IsRequired = true, Name=@"nCanGetTimes", DataFormat = DataFormat.TwosComplement)]
		public int nCanGetTimes
		{
			get { return _nCanGetTimes; }
			set { _nCanGetTimes = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"s_c_get_guildDomainWar_heavyweight_result")]
	public class s_c_get_guildDomainWar_heavyweight_result : IExtensible
	{
		/// <summary>
		/// Same single required counter as s_c_get_campWar_heavyweight_result, written even when it
		/// is 0.
		/// </summary>
		private int _nCanGetTimes;
		[ProtoMember(1, IsRequired = true, Name=@"nCanGetTimes", DataFormat = DataFormat.TwosComplement)]
		public int nCanGetTimes
		{
			get { return _nCanGetTimes; }
			set { _nCanGetTimes = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
