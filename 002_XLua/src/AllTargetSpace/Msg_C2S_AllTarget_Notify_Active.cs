/*
 * Carries a protobuf-net message with one required int as field 1. The int is stored in a plain
 * field rather than a nullable, so there is no Specified flag or Reset. Each member first runs its
 * static XLua hotfix delegate when one is set.
 */
using System;
using ProtoBuf;

namespace AllTargetSpace
{
  [Serializable, ProtoContract(Name=@"Msg_C2S_AllTarget_Notify_Active")]
  public class Msg_C2S_AllTarget_Notify_Active : IExtensible
  {
    private int _nType;
    private IExtension extensionObject;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nType;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nType;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix1_GetExtensionObject;

    public Msg_C2S_AllTarget_Notify_Active()
    {
      if (_c__Hotfix0_ctor != null)
        _c__Hotfix0_ctor(this);
    }
    
    /// <summary>
    /// Because the field is required, it is always written, even when it is 0, which is also its
    /// value on a fresh instance.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = DataFormat.TwosComplement)]
    public int nType
    {
      get => __Hotfix0_get_nType != null ? __Hotfix0_get_nType(this) : this._nType;
      set
      {
        if (__Hotfix0_set_nType != null)
          __Hotfix0_set_nType(this, value);
        else
          this._nType = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => __Hotfix1_GetExtensionObject != null ? __Hotfix1_GetExtensionObject(this, createIfMissing) : Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
