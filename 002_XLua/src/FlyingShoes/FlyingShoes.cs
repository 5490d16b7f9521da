/*
 * Defines two protobuf-net messages: one with a map id, two coordinates and a task id, and one
 * that carries only a task id. Each scalar is marked required, so it is written even when it holds
 * its default, and both classes keep unknown fields for round trips.
 */
namespace FlyingShoes
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_UseFlyingShoes")]
  public class C_S_UseFlyingShoes : global::ProtoBuf.IExtensible
  {
    public C_S_UseFlyingShoes() {}
    
    private string _sMapId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sMapId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sMapId
    {
      get { return _sMapId; }
      set { _sMapId = value; }
    }
    /// <summary>
    /// FixedSize stores the float as four raw bytes after tag byte 0x15 (field 2, wire type 5), so
    /// this field always costs five bytes whatever its value.
    /// </summary>
    private float _nX = default(float);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float nX
    {
      get { return _nX; }
      set { _nX = value; }
    }
    private float _nY = default(float);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float nY
    {
      get { return _nY; }
      set { _nY = value; }
    }
    /// <summary>
    /// TwosComplement writes a plain varint: 7 takes one byte after tag 0x20, but any negative id
    /// takes ten bytes.
    /// </summary>
    private int _nTaskId = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTaskId
    {
      get { return _nTaskId; }
      set { _nTaskId = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_UseSuccess")]
  public class S_C_UseSuccess : global::ProtoBuf.IExtensible
  {
    public S_C_UseSuccess() {}
    
    private int _nTaskId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTaskId
    {
      get { return _nTaskId; }
      set { _nTaskId = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
