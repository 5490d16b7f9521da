/*
 * Wraps a repeated list of StrongStruct messages under field 1 and has no scalar fields of its
 * own.
 */
namespace Shenqi
{
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_StrongData")]
  public partial class S_C_StrongData : global::ProtoBuf.IExtensible
  {
    public S_C_StrongData() {}
    
    /// <summary>
    /// Created empty with the object and never replaced, so an empty message reads back as Count 0
    /// rather than null, and merging into an existing instance adds to the entries already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<StrongStruct> _data = new global::System.Collections.Generic.List<StrongStruct>();
    [global::ProtoBuf.ProtoMember(1, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StrongStruct> data
    {
      get { return _data; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
