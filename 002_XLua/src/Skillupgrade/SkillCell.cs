/*
 * Links a skillTypeId to a pos as two required int fields, and c_s_change_skill_quickPos sends a
 * list of these.
 */
namespace Skillupgrade
{
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillCell")]
  public partial class SkillCell : global::ProtoBuf.IExtensible
  {
    public SkillCell() {}
    
    private int _skillTypeId;
    /// <summary>
    /// Tag numbers, not names, identify these fields on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillTypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillTypeId
    {
      get { return _skillTypeId; }
      set { _skillTypeId = value; }
    }
    private int _pos;
    /// <summary>
    /// IsRequired means a pos of 0 is still written, so the receiver gets an explicit 0 rather than
    /// a missing field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
