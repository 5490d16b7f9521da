/*
 * Carries one required int, nAchieveId, as a protobuf-net message. The getter, setter, constructor
 * and extension lookup each check a static xLua hotfix delegate and run it instead of the built-in
 * code when it is set. With no hooks set, the class is a plain field-backed message, and
 * nAchieveId = 5 serializes to the two bytes 0x08 0x05 (field 1, varint).
 */
namespace FlowerSystem
{
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_Activate_Floral")]
  public class C_S_Activate_Floral : global::ProtoBuf.IExtensible
  {
    public C_S_Activate_Floral()
    {
      // The static hook is copied to a local so the null test and the call use the same delegate
      // even if the field is replaced in between. It runs after the object is built.
      XLua.__XLua_Gen_Delegate0 func = _c__Hotfix0_ctor;
      if (func != null)
      {
        func.Invoke(this);
      }
    }
    
    private int _nAchieveId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nAchieveId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAchieveId
    {
      get
      {
        XLua.__XLua_Gen_Delegate55 func = __Hotfix0_get_nAchieveId;
        if (func != null)
        {
          return func.Invoke(this);
        }
        return this._nAchieveId;
      }
      set
      {
        XLua.__XLua_Gen_Delegate4 func = __Hotfix0_set_nAchieveId;
        if (func != null)
        {
          func.Invoke(this, value);
          // Returning here skips the backing-field write, so a set hook must store the value
          // itself.
          return;
        }
        this._nAchieveId = value;
      }
    }

    private ProtoBuf.IExtension extensionObject;

    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAchieveId;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAchieveId;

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
