/*
 * Defines the protobuf-net message contracts for the escort-princess feature: a per-country
 * record, a panel message that carries a list of those records, a request that carries one country
 * number, and a fight-start message that names two countries. Every scalar field is a required int
 * encoded as a varint, so it is always written to the wire, even when it is zero. The panel
 * message nests CountryInfo entries as length-prefixed sub-messages under its field 1. Each class
 * keeps an extension slot, so fields it does not declare are held when read rather than dropped.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace EscortPrincess
{
  /// <summary>
  /// Tags 1 to 4 below form the wire contract with the other peer. Renumbering or reusing one would
  /// make incoming values land in the wrong property. IsRequired makes each field written even at
  /// its default of 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CountryInfo")]
  public class CountryInfo : global::ProtoBuf.IExtensible
  {
    public CountryInfo() {}
    
    private int _countryId;
    /// <summary>
    /// TwosComplement writes the int as a plain varint. Small non-negative values take one or two
    /// bytes; any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"countryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int countryId
    {
      get { return _countryId; }
      set { _countryId = value; }
    }
    private int _state;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    private int _allyCountryId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"allyCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int allyCountryId
    {
      get { return _allyCountryId; }
      set { _allyCountryId = value; }
    }
    private int _remainBeDeclareNum;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"remainBeDeclareNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int remainBeDeclareNum
    {
      get { return _remainBeDeclareNum; }
      set { _remainBeDeclareNum = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare, so they can be written back out.
    /// GetExtensionObject allocates it only when createIfMissing is true, so a message with no
    /// unknown fields keeps it null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_EscortPrincessPanel")]
  public class S_C_EscortPrincessPanel : global::ProtoBuf.IExtensible
  {
    public S_C_EscortPrincessPanel() {}
    
    /// <summary>
    /// The list is readonly and has no setter, so reading adds entries to this same instance.
    /// Merging into an object that already holds entries keeps the old ones ahead of the new.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EscortPrincess.CountryInfo> _countryList = new global::System.Collections.Generic.List<EscortPrincess.CountryInfo>();
    /// <summary>
    /// Not required: an empty list writes nothing, and each element goes out as its own field-1
    /// record holding a nested CountryInfo.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"countryList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EscortPrincess.CountryInfo> countryList
    {
      get { return _countryList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// The single field is required, so even a request for country 0 carries an explicit field 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_ReqEscortPrincess")]
public class C_S_ReqEscortPrincess : global::ProtoBuf.IExtensible
{
	public C_S_ReqEscortPrincess()
	{}
	
	private int _nCountry;
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCountry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int nCountry
	{
		get { return _nCountry; }
		set { _nCountry = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

	/// <summary>
	/// The two ids are matched by tags 1 and 2 on the wire, not by declaration order.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_BeginFight")]
public class S_C_BeginFight : global::ProtoBuf.IExtensible
{
	public S_C_BeginFight()
	{}
	
	private int _offensiveCountryId;
	[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"offensiveCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int offensiveCountryId
	{
		get { return _offensiveCountryId; }
		set { _offensiveCountryId = value; }
	}
	private int _defenderCountryId;
	[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"defenderCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int defenderCountryId
	{
		get { return _defenderCountryId; }
		set { _defenderCountryId = value; }
	}
	private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
	
}
