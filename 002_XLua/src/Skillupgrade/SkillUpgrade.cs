/*
 * Defines a skill upgrade message, with a repeated int list and one optional int. The contract
 * name on the wire is "Skillupgrade", which can differ from the namespace's spelling.
 */
namespace SkillUpgrade
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Skillupgrade")]
  public class Skillupgrade : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Getter-only, so decoding adds to the existing list; a second read into the same object
    /// appends.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _windowparam = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"windowparam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> windowparam
    {
      get { return _windowparam; }
    }
  
    private int _leastid = default(int);
    /// <summary>
    /// Being optional with DefaultValue 0, a value of 0 is not written, and a missing field reads
    /// back as 0, so the two cases look the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leastid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int leastid
    {
      get { return _leastid; }
      set { _leastid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
