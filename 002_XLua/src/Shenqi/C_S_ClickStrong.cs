/*
 * Message with a single required int field, nEquipPos, tagged as field 1.
 */
namespace Shenqi
{
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_ClickStrong")]
  public partial class C_S_ClickStrong : global::ProtoBuf.IExtensible
  {
    public C_S_ClickStrong() {}
    
    private int _nEquipPos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nEquipPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nEquipPos
    {
      get { return _nEquipPos; }
      set { _nEquipPos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown fields met while reading are kept here so they are written back out on reserialize,
    /// and the holder is created only when createIfMissing is true.
    /// </summary>
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
