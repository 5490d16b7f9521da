/*
 * Protobuf-net message contracts, one class per message, grouped in pairs whose names differ by a
 * C_S_/S_C_ prefix and a _Res suffix. Every member here is either required or a repeated list, so
 * there are no Specified flags. Repeated fields are exposed as read-only list properties that the
 * serializer fills in place. Each class keeps unrecognised tags in its own extension object, so
 * the message contents survive being read and written back.
 */
namespace copy_checkpoint {
  
  /// <summary>
  /// Declares no members, so its serialized form is empty apart from any unknown fields retained in
  /// extensionObject.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_Buy_Challenge_Num")]
  public class C_S_Buy_Challenge_Num : global::ProtoBuf.IExtensible
  {
    public C_S_Buy_Challenge_Num() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_Buy_Challenge_Num_Res")]
  public class S_C_Buy_Challenge_Num_Res : global::ProtoBuf.IExtensible
  {
    public S_C_Buy_Challenge_Num_Res() {}
    
    /// <summary>
    /// Params is nested under tag 1 and marked required. It has no presence flag, so the stored
    /// reference is serialized directly.
    /// </summary>
    private Params _param;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Params param
    {
      get { return _param; }
      set { _param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_Sweep")]
  public class C_S_Sweep : global::ProtoBuf.IExtensible
  {
    public C_S_Sweep() {}
    
    /// <summary>
    /// TwosComplement encodes ints as plain varints, so small positive values take one or two bytes
    /// while any negative value sign-extends to ten bytes.
    /// </summary>
    private int _copyId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"copyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int copyId
    {
      get { return _copyId; }
      set { _copyId = value; }
    }
    private int _num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_Sweep_Res")]
  public class S_C_Sweep_Res : global::ProtoBuf.IExtensible
  {
    public S_C_Sweep_Res() {}
    
    private int _num;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    /// <summary>
    /// The list has no setter, so deserialization appends each incoming tag-2 element to this
    /// existing instance rather than replacing it. An empty list writes nothing, and reading into a
    /// reused object adds to whatever it already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SweepNode> _list = new global::System.Collections.Generic.List<SweepNode>();
    [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SweepNode> list
    {
      get { return _list; }
    }
  
    /// <summary>
    /// Tag 3 follows the repeated list, so field numbers remain contiguous (1, 2, 3) in this
    /// contract.
    /// </summary>
    private Params _param;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Params param
    {
      get { return _param; }
      set { _param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_Get_Star_Award")]
  public class C_S_Get_Star_Award : global::ProtoBuf.IExtensible
  {
    public C_S_Get_Star_Award() {}
    
    private int _chapter;
    /// <summary>
    /// chapter and index are both required varints with no default handling, so an unset object
    /// sends 0 for each.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chapter
    {
      get { return _chapter; }
      set { _chapter = value; }
    }
    private int _index;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_Get_Star_Award_Res")]
  public class S_C_Get_Star_Award_Res : global::ProtoBuf.IExtensible
  {
    public S_C_Get_Star_Award_Res() {}
    
    private int _chapter;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chapter
    {
      get { return _chapter; }
      set { _chapter = value; }
    }
    /// <summary>
    /// The list uses tag 4 while tags 2 and 3 are unassigned here. Data carrying those tags is kept
    /// in extensionObject rather than mapped to a member.
    /// </summary>
    private readonly global::System.Collections.Generic.List<StarAward> _starAwards = new global::System.Collections.Generic.List<StarAward>();
    [global::ProtoBuf.ProtoMember(4, Name=@"starAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StarAward> starAwards
    {
      get { return _starAwards; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
