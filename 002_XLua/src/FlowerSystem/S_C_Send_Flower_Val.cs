/*
 * Sends one required int, nFlowerVal, as protobuf field 1. The getter, setter, constructor and
 * extension lookup each run a static xLua hotfix delegate in place of the default code when one is
 * set. A value of 10 serializes as 0x08 0x0A.
 */
namespace FlowerSystem
{
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_Send_Flower_Val")]
  public class S_C_Send_Flower_Val : global::ProtoBuf.IExtensible
  {
    public S_C_Send_Flower_Val()
    {
      XLua.__XLua_Gen_Delegate0 func = _c__Hotfix0_ctor;
      if (func != null)
      {
        func.Invoke(this);
      }
    }
    
    private int _nFlowerVal;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nFlowerVal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nFlowerVal
    {
      get
      {
        XLua.__XLua_Gen_Delegate55 func = __Hotfix0_get_nFlowerVal;
        if (func != null)
        {
          // A get hook's result is returned without reading _nFlowerVal, so the field can differ
          // from what callers see while the hook is set.
          return func.Invoke(this);
        }
        return this._nFlowerVal;
      }
      set
      {
        XLua.__XLua_Gen_Delegate4 func = __Hotfix0_set_nFlowerVal;
        if (func != null)
        {
          func.Invoke(this, value);
          return;
        }
        this._nFlowerVal = value;
      }
    }

    private ProtoBuf.IExtension extensionObject;

    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nFlowerVal;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nFlowerVal;

    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      XLua.__XLua_Gen_Delegate1815 func = __Hotfix0_GetExtensionObject;
      if (func != null)
      {
        return func.Invoke(this, createIfMissing);
      }
      else {
        // protobuf-net keeps unknown fields in extensionObject and creates it only when
        // createIfMissing is true.
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
      }
    }
    
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
  }
}
