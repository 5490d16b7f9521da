/*
 * Carries a protobuf-net message that holds a list of TargetInfo entries as field 1. Each member
 * first checks its static XLua hotfix delegate and, when one is set, runs it in place of the
 * built-in body.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace AllTargetSpace
{
  [Serializable, ProtoContract(Name=@"AllTargetInfo")]
  public class AllTargetInfo : IExtensible
  {
    private readonly List<TargetInfo> _vecInfo = new List<TargetInfo>();
    private IExtension extensionObject;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    private static XLua.__XLua_Gen_Delegate2294 __Hotfix0_get_vecInfo;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix1_GetExtensionObject;

    public AllTargetInfo()
    {
      if (_c__Hotfix0_ctor != null)
        _c__Hotfix0_ctor(this);
    }
    
    [ProtoMember(1, Name=@"vecInfo", DataFormat = DataFormat.Default)]
    public List<TargetInfo> vecInfo => __Hotfix0_get_vecInfo != null ? __Hotfix0_get_vecInfo(this) : this._vecInfo;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => __Hotfix1_GetExtensionObject != null ? __Hotfix1_GetExtensionObject(this, createIfMissing) : Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
