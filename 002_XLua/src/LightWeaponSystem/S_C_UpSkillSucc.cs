/*
 * Defines one protobuf-net message that wraps a single LightWeaponSystem.lightWeaponSkill value
 * under tag 1. Its accessors, constructor and extension lookup defer to static hook delegates when
 * those are set, and otherwise use the private field.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
using XLua;
namespace LightWeaponSystem
{
    [Serializable]
    [ProtoContract(Name = @"S_C_UpSkillSucc")]
    public class S_C_UpSkillSucc : IExtensible
    {
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate2022 __Hotfix0_get_skilInfo;
        private static __XLua_Gen_Delegate5 __Hotfix0_set_skilInfo;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        public S_C_UpSkillSucc() { if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); } }
        private LightWeaponSystem.lightWeaponSkill _skilInfo;
        /// <summary>
        /// The value is encoded as a nested message. Nothing here creates an instance, so skilInfo
        /// stays null until it is assigned or deserialized.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"skilInfo", DataFormat = DataFormat.Default)]
        public LightWeaponSystem.lightWeaponSkill skilInfo
        {
            get { if (__Hotfix0_get_skilInfo != null) { return (LightWeaponSystem.lightWeaponSkill)__Hotfix0_get_skilInfo.Invoke(this); } return _skilInfo; }
            // With a set hook installed, _skilInfo is not assigned here. The default getter then
            // keeps returning its previous reference.
            set { if (__Hotfix0_set_skilInfo != null) { __Hotfix0_set_skilInfo.Invoke(this, value); return; } _skilInfo = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { if (__Hotfix0_GetExtensionObject != null) { return (IExtension)__Hotfix0_GetExtensionObject.Invoke(this, createIfMissing); } return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
