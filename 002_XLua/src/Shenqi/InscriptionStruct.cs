/*
 * Holds one equipment position, its list of InscriptionPosStruce entries and a long nCE.
 * protobuf-net writes each list entry as a nested message repeated under field 2, between the two
 * required scalar fields.
 */
namespace Shenqi
{
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InscriptionStruct")]
  public partial class InscriptionStruct : global::ProtoBuf.IExtensible
  {
    public InscriptionStruct() {}
    
    private int _nEquipPos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nEquipPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nEquipPos
    {
      get { return _nEquipPos; }
      set { _nEquipPos = value; }
    }
    /// <summary>
    /// The list is readonly with no setter, so protobuf-net appends decoded entries to it and
    /// callers fill it with Add instead of assigning a new list, while an empty list writes nothing
    /// for field 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<InscriptionPosStruce> _posList = new global::System.Collections.Generic.List<InscriptionPosStruce>();
    [global::ProtoBuf.ProtoMember(2, Name=@"posList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<InscriptionPosStruce> posList
    {
      get { return _posList; }
    }
  
    private long _nCE;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nCE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long nCE
    {
      get { return _nCE; }
      set { _nCE = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
