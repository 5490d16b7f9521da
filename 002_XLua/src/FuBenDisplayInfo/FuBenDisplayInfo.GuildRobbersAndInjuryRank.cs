/*
 * Defines protobuf-net messages for two result displays: one with a kill count, a cost time and a
 * list of GuildRobbersDisplayNode, and one with a type, an id and a list of ranking nodes, each
 * node holding an id, a rank and a 64-bit damage value. Scalars are required and written as
 * varints, and lists are filled in place on read. Every class keeps unknown fields in its
 * extension object for round trips.
 */
namespace FuBenDisplayInfo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_GuildRobbersDisplay")]
  public class S_C_GuildRobbersDisplay : global::ProtoBuf.IExtensible
  {
    public S_C_GuildRobbersDisplay() {}
    
    private int _nKillNum = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nKillNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nKillNum
    {
      get { return _nKillNum; }
      set { _nKillNum = value; }
    }
    /// <summary>
    /// Varint after tag 0x10: 300 encodes as bytes 0xAC 0x02, so with its tag the field takes three
    /// bytes.
    /// </summary>
    private int _nCostTime = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nCostTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCostTime
    {
      get { return _nCostTime; }
      set { _nCostTime = value; }
    }
    /// <summary>
    /// List under tag 3 with tag byte 0x1A per node; each node is a length-delimited sub-message,
    /// and reading a message appends to this existing list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GuildRobbersDisplayNode> _list = new global::System.Collections.Generic.List<GuildRobbersDisplayNode>();
    [global::ProtoBuf.ProtoMember(3, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GuildRobbersDisplayNode> list
    {
      get { return _list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InjuryRankingNode")]
  public class InjuryRankingNode : global::ProtoBuf.IExtensible
  {
    public InjuryRankingNode() {}
    
    /// <summary>
    /// Unlike most fields here, _nId has no explicit default initializer, but as an int field it
    /// still starts at 0, so it behaves the same.
    /// </summary>
    private int _nId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nId
    {
      get { return _nId; }
      set { _nId = value; }
    }
    private int _nRank = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRank
    {
      get { return _nRank; }
      set { _nRank = value; }
    }
    /// <summary>
    /// A long holds damage totals above int.MaxValue (2147483647); as a varint, 2147483648 takes
    /// five bytes, and any negative value takes ten.
    /// </summary>
    private long _nDamage = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nDamage
    {
      get { return _nDamage; }
      set { _nDamage = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_InjuryRanking")]
  public class S_C_InjuryRanking : global::ProtoBuf.IExtensible
  {
    public S_C_InjuryRanking() {}
    
    /// <summary>
    /// nType and nId are read as plain ints with no range check in this class, and since both are
    /// required they are written even when 0.
    /// </summary>
    private int _nType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nType
    {
      get { return _nType; }
      set { _nType = value; }
    }
    private int _nId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nId
    {
      get { return _nId; }
      set { _nId = value; }
    }
    private readonly global::System.Collections.Generic.List<InjuryRankingNode> _list = new global::System.Collections.Generic.List<InjuryRankingNode>();
    [global::ProtoBuf.ProtoMember(3, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<InjuryRankingNode> list
    {
      get { return _list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
