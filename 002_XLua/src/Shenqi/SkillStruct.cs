/*
 * Holds a skill id and its level as two required int fields, numbered 1 and 2.
 */
namespace Shenqi
{
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillStruct")]
  public partial class SkillStruct : global::ProtoBuf.IExtensible
  {
    public SkillStruct() {}
    
    private int _nSkillID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSkillID
    {
      get { return _nSkillID; }
      set { _nSkillID = value; }
    }
    private int _nSkillLevel;
    /// <summary>
    /// Because IsRequired is set, a level of 0 is still put on the wire, and under TwosComplement a
    /// value such as -1 would be sent as a ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nSkillLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSkillLevel
    {
      get { return _nSkillLevel; }
      set { _nSkillLevel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
