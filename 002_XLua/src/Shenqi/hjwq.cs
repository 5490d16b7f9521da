/*
 * Message holding only a repeated string field, recode, tagged as field 1.
 */
namespace Shenqi
{
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"hjwq")]
  public partial class hjwq : global::ProtoBuf.IExtensible
  {
    public hjwq() {}
    
    /// <summary>
    /// Each string is written as its own UTF-8, length-prefixed entry under field 1 in list order,
    /// so an empty string still takes an entry while an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _recode = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"recode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> recode
    {
      get { return _recode; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
