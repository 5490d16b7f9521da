/*
 * Carries nType, nSubType and a repeated list of SendAndRecevieRecordNode entries as a
 * protobuf-net message in fields 1 to 3. The constructor creates the list before running any xLua
 * constructor hook. The list has no setter, so protobuf-net fills it by adding decoded nodes to
 * the instance it gets from the getter. Like the other accessors, that getter returns a hook's
 * list instead when one is installed.
 */
using System.Collections.Generic;
namespace FlowerSystem
{
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_SendAndRecevieRecord")]
  public class S_C_SendAndRecevieRecord : global::ProtoBuf.IExtensible
  {
    public S_C_SendAndRecevieRecord()
    {
      // Created first so the list is never null when the constructor hook or the deserializer
      // reaches it.
      this._list = new List<FlowerSystem.SendAndRecevieRecordNode>();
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
    
    private readonly List<FlowerSystem.SendAndRecevieRecordNode> _list;
    /// <summary>
    /// Not required, so an empty list writes nothing; two nodes write two separate 0x1A-tagged,
    /// length-prefixed entries.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FlowerSystem.SendAndRecevieRecordNode> list
    {
      get
      {
        XLua.__XLua_Gen_Delegate2177 func = __Hotfix0_get_list;
        if (func != null)
        {
          // If the hook returns a different list, protobuf-net reads from and adds to that list,
          // and _list goes unused.
          return func.Invoke(this);
        }
        return this._list;
      }
    }

    private ProtoBuf.IExtension extensionObject;
    
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nType;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nType;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSubType;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSubType;
    /// <summary>
    /// Only a getter hook exists for list, matching the property having no setter.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate2177 __Hotfix0_get_list;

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
