/*
 * Request message with a position and an auto-buy value, both ints sent as required varints, which
 * protobuf-net fills through the parameterless constructor and the setters.
 */
namespace Shenqi
{
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_AfreshForge_Req")]
  public partial class C_S_AfreshForge_Req : global::ProtoBuf.IExtensible
  {
    public C_S_AfreshForge_Req() {}
    
    private int _nPos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPos
    {
      get { return _nPos; }
      set { _nPos = value; }
    }
    private int _nAutoBuy;
    /// <summary>
    /// Typed as int rather than bool, so any integer goes on the wire, and because it is required a
    /// 0 is still written as field 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nAutoBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAutoBuy
    {
      get { return _nAutoBuy; }
      set { _nAutoBuy = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
