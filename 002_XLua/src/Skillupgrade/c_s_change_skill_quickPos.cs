/*
 * Request carrying a list of SkillCell entries under field 1 and nothing else.
 */
namespace Skillupgrade
{
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c_s_change_skill_quickPos")]
  public partial class c_s_change_skill_quickPos : global::ProtoBuf.IExtensible
  {
    public c_s_change_skill_quickPos() {}
    
    /// <summary>
    /// Exposed without a setter, so senders add SkillCell items to this list, and each one is
    /// encoded as a nested message in the same order as the list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SkillCell> _list = new global::System.Collections.Generic.List<SkillCell>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillCell> list
    {
      get { return _list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
