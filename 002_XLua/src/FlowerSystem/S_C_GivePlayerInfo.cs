/*
 * Wraps one required CommonSpace.PlayerFacadeInfo in a protobuf-net message as field 1. The
 * getter, setter, constructor and extension lookup each defer to a static xLua hotfix delegate
 * when it is set. The facade info is written as a length-prefixed embedded message under tag 0x0A,
 * so its size is known before its own fields are read.
 */
namespace FlowerSystem
{
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_GivePlayerInfo")]
  public class S_C_GivePlayerInfo : global::ProtoBuf.IExtensible
  {
    public S_C_GivePlayerInfo()
    {
      XLua.__XLua_Gen_Delegate0 func = _c__Hotfix0_ctor;
      if (func != null)
      {
        func.Invoke(this);
      }
    }
    
    private CommonSpace.PlayerFacadeInfo _facadeInfo;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"facadeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CommonSpace.PlayerFacadeInfo facadeInfo
    {
      get
      {
        XLua.__XLua_Gen_Delegate1857 func = __Hotfix0_get_facadeInfo;
        if (func != null)
        {
          // With a get hook set, the hook's return replaces _facadeInfo, including when
          // protobuf-net reads the property to write the message.
          return func.Invoke(this);
        }
        return this._facadeInfo;
      }
      set
      {
        XLua.__XLua_Gen_Delegate5 func = __Hotfix0_set_facadeInfo;
        if (func != null)
        {
          // The set hook receives the instance and the value and must store the value itself,
          // because returning skips the assignment below.
          func.Invoke(this, value);
          return;
        }
        this._facadeInfo = value;
      }
    }

    private ProtoBuf.IExtension extensionObject;

    private static XLua.__XLua_Gen_Delegate1857 __Hotfix0_get_facadeInfo;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_facadeInfo;

    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      XLua.__XLua_Gen_Delegate1815 func = __Hotfix0_GetExtensionObject;
      if (func != null)
      {
        return func.Invoke(this, createIfMissing);
      }
      else {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
      }
    }
    
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
  }
}
