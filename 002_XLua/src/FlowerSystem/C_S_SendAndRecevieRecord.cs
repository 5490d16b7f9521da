/*
 * Serializes two required ints, nType and nSubType, as protobuf fields 1 and 2. Each accessor, the
 * constructor and the extension lookup go through a static xLua hotfix delegate when one is
 * assigned, and otherwise through the private backing fields. Because both fields are required,
 * protobuf-net writes them even when they are zero: nType = 0, nSubType = 3 encodes as 0x08 0x00
 * 0x10 0x03.
 */
namespace FlowerSystem
{
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_SendAndRecevieRecord")]
  public class C_S_SendAndRecevieRecord : global::ProtoBuf.IExtensible
  {
    public C_S_SendAndRecevieRecord()
    {
      XLua.__XLua_Gen_Delegate0 func = _c__Hotfix0_ctor;
      if (func != null)
      {
        func.Invoke(this);
      }
    }
    
    private int _nType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nType
    {
      get
      {
        XLua.__XLua_Gen_Delegate55 func = __Hotfix0_get_nType;
        if (func != null)
        {
          // A get hook fully replaces the read, so _nType is not consulted while the hook is set.
          return func.Invoke(this);
        }
        return this._nType;
      }
      set
      {
        XLua.__XLua_Gen_Delegate4 func = __Hotfix0_set_nType;
        if (func != null)
        {
          func.Invoke(this, value);
          // Returning early leaves _nType untouched; only the hook decides where the value goes.
          return;
        }
        this._nType = value;
      }
    }
    
    private int _nSubType;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nSubType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSubType
    {
      get
      {
        XLua.__XLua_Gen_Delegate55 func = __Hotfix0_get_nSubType;
        if (func != null)
        {
          return func.Invoke(this);
        }
        return this._nSubType;
      }
      set
      {
        XLua.__XLua_Gen_Delegate4 func = __Hotfix0_set_nSubType;
        if (func != null)
        {
          func.Invoke(this, value);
          return;
        }
        this._nSubType = value;
      }
    }

    private ProtoBuf.IExtension extensionObject;
    
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nType;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nType;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSubType;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSubType;

    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      XLua.__XLua_Gen_Delegate1815 func = __Hotfix0_GetExtensionObject;
      if (func != null)
      {
        return func.Invoke(this, createIfMissing);
      }
      else {
        // Without a hook, protobuf-net keeps unknown fields in extensionObject and creates it only
        // when createIfMissing is true.
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
      }
    }
    
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
  }
}
