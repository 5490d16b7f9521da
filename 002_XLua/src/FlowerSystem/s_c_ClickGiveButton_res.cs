/*
 * Describes a give result as a protobuf-net message with three required ints and one required
 * string: nFlowerType, dailyGiveCount, targetName and nCount, as fields 1 to 4. Each accessor and
 * the constructor copy a static xLua hotfix delegate to a local and call it instead of the default
 * body when it is non-null; otherwise values live in the private fields. The members use
 * ProtoMember, which is the same attribute as ProtoMemberAttribute in the sibling messages.
 */
namespace FlowerSystem
{
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"s_c_ClickGiveButton_res")]
  public class s_c_ClickGiveButton_res : global::ProtoBuf.IExtensible
  {
    public s_c_ClickGiveButton_res()
    {
      XLua.__XLua_Gen_Delegate0 func = _c__Hotfix0_ctor;
      if (func != null)
      {
        func.Invoke(this);
      }
    }
    
    private int _nFlowerType;
    /// <summary>
    /// Tag 0x08: nFlowerType = 2 encodes as 0x08 0x02, and a zero is still written because the
    /// field is required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nFlowerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nFlowerType
    {
      get
      {
        XLua.__XLua_Gen_Delegate55 func = __Hotfix0_get_nFlowerType;
        if (func != null)
        {
          return func.Invoke(this);
        }
        return this._nFlowerType;
      }
      set
      {
        XLua.__XLua_Gen_Delegate4 func = __Hotfix0_set_nFlowerType;
        if (func != null)
        {
          func.Invoke(this, value);
          return;
        }
        this._nFlowerType = value;
      }
    }
    
    private int _dailyGiveCount;
    /// <summary>
    /// Field 2, tag 0x10; a negative count would be written as a ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"dailyGiveCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dailyGiveCount
    {
      get
      {
        XLua.__XLua_Gen_Delegate55 func = __Hotfix0_get_dailyGiveCount;
        if (func != null)
        {
          return func.Invoke(this);
        }
        return this._dailyGiveCount;
      }
      set
      {
        XLua.__XLua_Gen_Delegate4 func = __Hotfix0_set_dailyGiveCount;
        if (func != null)
        {
          func.Invoke(this, value);
          return;
        }
        this._dailyGiveCount = value;
      }
    }
    
    private string _targetName;
    /// <summary>
    /// Field 3 goes out as length-prefixed UTF-8 under tag 0x1A, so a five-character ASCII name
    /// takes seven bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"targetName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string targetName
    {
      get
      {
        XLua.__XLua_Gen_Delegate25 func = __Hotfix0_get_targetName;
        if (func != null)
        {
          return func.Invoke(this);
        }
        return this._targetName;
      }
      set
      {
        XLua.__XLua_Gen_Delegate5 func = __Hotfix0_set_targetName;
        if (func != null)
        {
          func.Invoke(this, value);
          // Returning here skips the assignment below; the set hook receives the instance and the
          // value and must store the value itself.
          return;
        }
        this._targetName = value;
      }
    }
    
    private int _nCount;
    /// <summary>
    /// Field 4, tag 0x20, is a varint like the other ints.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCount
    {
      get
      {
        XLua.__XLua_Gen_Delegate55 func = __Hotfix0_get_nCount;
        if (func != null)
        {
          return func.Invoke(this);
        }
        return this._nCount;
      }
      set
      {
        XLua.__XLua_Gen_Delegate4 func = __Hotfix0_set_nCount;
        if (func != null)
        {
          func.Invoke(this, value);
          return;
        }
        this._nCount = value;
      }
    }

    private ProtoBuf.IExtension extensionObject;
    
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nFlowerType;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nFlowerType;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_dailyGiveCount;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_dailyGiveCount;
    private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_targetName;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_targetName;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCount;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCount;

    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      XLua.__XLua_Gen_Delegate1815 func = __Hotfix0_GetExtensionObject;
      if (func != null)
      {
        return func.Invoke(this, createIfMissing);
      }
      else {
        // With no hook, protobuf-net returns the stored extension and creates it only when
        // createIfMissing is true.
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
      }
    }
    
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
  }
}
