/*
 * Message with two optional int fields, pos and operate_type, each kept in a nullable backing
 * field so never set can be told apart from set to 0. Reading a property gives 0 when it is unset,
 * the Specified property reports and toggles presence, and protobuf-net consults ShouldSerialize
 * to decide whether to write the field.
 */
namespace Shenqi
{
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"new_item")]
  public partial class new_item : global::ProtoBuf.IExtensible
  {
    public new_item() {}
    
    private int? _pos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos
    {
      get { return _pos ?? default(int); }
      set { _pos = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool posSpecified
    {
      get { return _pos != null; }
      set 
      { 
        // Acts only when presence actually changes: turning it on from null stores 0, since
        // this.pos reads 0 then, turning it off drops the value, and any other call leaves it
        // unchanged.
        if (value == (_pos == null)) 
          _pos = value ? this.pos : (int?)null; 
      }
    }
    /// <summary>
    /// For example, a fresh object writes neither field, and after pos = 0 it writes field 1 with
    /// the value 0.
    /// </summary>
    private bool ShouldSerializepos() { return posSpecified; }
    private void Resetpos() { posSpecified = false; }
    
    private int? _operate_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"operate_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int operate_type
    {
      get { return _operate_type ?? default(int); }
      set { _operate_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool operate_typeSpecified
    {
      get { return _operate_type != null; }
      set 
      { 
        if (value == (_operate_type == null)) 
          _operate_type = value ? this.operate_type : (int?)null; 
      }
    }
    private bool ShouldSerializeoperate_type() { return operate_typeSpecified; }
    private void Resetoperate_type() { operate_typeSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
