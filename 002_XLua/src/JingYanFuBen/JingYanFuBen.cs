/*
 * Declares four protobuf-net message contracts that share one shape. Each property has a private
 * backing field, and the constructor, getters, setters and extension lookup first defer to a
 * static hook delegate when it is non-null. Msg_S2C_OpenPanel carries copyId, enterNum and bSweep.
 * Msg_C2S_EnterCopy and Msg_C2S_SweepCopy each carry only copyId. Msg_S2C_RetSweep carries
 * bSuccess and enterNum. Every field is required, so each one is written even when it holds its
 * default value.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
using XLua;
namespace JingYanFuBen
{
    /// <summary>
    /// Wire layout: tag 1 copyId and tag 2 enterNum as varint integers, then tag 3 bSweep as a
    /// boolean.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"Msg_S2C_OpenPanel")]
    public class Msg_S2C_OpenPanel : IExtensible
    {
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_copyId;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_copyId;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_enterNum;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_enterNum;
        /// <summary>
        /// Boolean properties use different hook delegate types from the int ones, so a hook must
        /// match the property's type.
        /// </summary>
        private static __XLua_Gen_Delegate1 __Hotfix0_get_bSweep;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_bSweep;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        /// <summary>
        /// No hook means the message starts as copyId 0, enterNum 0, bSweep false.
        /// </summary>
        public Msg_S2C_OpenPanel() { if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); } }
        private int _copyId;
        [ProtoMember(1, IsRequired = true, Name = @"copyId", DataFormat = DataFormat.TwosComplement)]
        public int copyId
        {
            get { if (__Hotfix0_get_copyId != null) { return (int)__Hotfix0_get_copyId.Invoke(this); } return _copyId; }
            set { if (__Hotfix0_set_copyId != null) { __Hotfix0_set_copyId.Invoke(this, value); return; } _copyId = value; }
        }

        private int _enterNum;
        [ProtoMember(2, IsRequired = true, Name = @"enterNum", DataFormat = DataFormat.TwosComplement)]
        public int enterNum
        {
            get { if (__Hotfix0_get_enterNum != null) { return (int)__Hotfix0_get_enterNum.Invoke(this); } return _enterNum; }
            set { if (__Hotfix0_set_enterNum != null) { __Hotfix0_set_enterNum.Invoke(this, value); return; } _enterNum = value; }
        }

        private bool _bSweep;
        /// <summary>
        /// DataFormat.Default for a bool writes a varint 0 or 1. Because the field is required,
        /// false is still emitted rather than omitted.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"bSweep", DataFormat = DataFormat.Default)]
        public bool bSweep
        {
            get { if (__Hotfix0_get_bSweep != null) { return (bool)__Hotfix0_get_bSweep.Invoke(this); } return _bSweep; }
            // When the set hook is present, _bSweep is left untouched, so the default getter would
            // still return its earlier value.
            set { if (__Hotfix0_set_bSweep != null) { __Hotfix0_set_bSweep.Invoke(this, value); return; } _bSweep = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { if (__Hotfix0_GetExtensionObject != null) { return (IExtension)__Hotfix0_GetExtensionObject.Invoke(this, createIfMissing); } return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only copyId is carried, under tag 1, matching the tag that copyId uses in Msg_S2C_OpenPanel.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"Msg_C2S_EnterCopy")]
    public class Msg_C2S_EnterCopy : IExtensible
    {
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_copyId;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_copyId;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        public Msg_C2S_EnterCopy() { if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); } }
        private int _copyId;
        [ProtoMember(1, IsRequired = true, Name = @"copyId", DataFormat = DataFormat.TwosComplement)]
        public int copyId
        {
            get { if (__Hotfix0_get_copyId != null) { return (int)__Hotfix0_get_copyId.Invoke(this); } return _copyId; }
            set { if (__Hotfix0_set_copyId != null) { __Hotfix0_set_copyId.Invoke(this, value); return; } _copyId = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { if (__Hotfix0_GetExtensionObject != null) { return (IExtension)__Hotfix0_GetExtensionObject.Invoke(this, createIfMissing); } return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The layout is identical to Msg_C2S_EnterCopy. The contract name is not written into the
    /// payload, so the two messages produce the same bytes for the same copyId, and the type that
    /// is used decides which one it is.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"Msg_C2S_SweepCopy")]
    public class Msg_C2S_SweepCopy : IExtensible
    {
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_copyId;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_copyId;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        public Msg_C2S_SweepCopy() { if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); } }
        private int _copyId;
        [ProtoMember(1, IsRequired = true, Name = @"copyId", DataFormat = DataFormat.TwosComplement)]
        public int copyId
        {
            get { if (__Hotfix0_get_copyId != null) { return (int)__Hotfix0_get_copyId.Invoke(this); } return _copyId; }
            // The default setter stores the value as given. No range check is made on copyId here.
            set { if (__Hotfix0_set_copyId != null) { __Hotfix0_set_copyId.Invoke(this, value); return; } _copyId = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { if (__Hotfix0_GetExtensionObject != null) { return (IExtension)__Hotfix0_GetExtensionObject.Invoke(this, createIfMissing); } return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tag numbering is per type: tag 1 here is the bool bSuccess, while in the other three
    /// messages tag 1 is the int copyId.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"Msg_S2C_RetSweep")]
    public class Msg_S2C_RetSweep : IExtensible
    {
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_bSuccess;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_bSuccess;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_enterNum;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_enterNum;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        public Msg_S2C_RetSweep() { if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); } }
        private bool _bSuccess;
        [ProtoMember(1, IsRequired = true, Name = @"bSuccess", DataFormat = DataFormat.Default)]
        public bool bSuccess
        {
            get { if (__Hotfix0_get_bSuccess != null) { return (bool)__Hotfix0_get_bSuccess.Invoke(this); } return _bSuccess; }
            set { if (__Hotfix0_set_bSuccess != null) { __Hotfix0_set_bSuccess.Invoke(this, value); return; } _bSuccess = value; }
        }

        private int _enterNum;
        /// <summary>
        /// enterNum shares name, type and tag 2 with Msg_S2C_OpenPanel, but it is a separate field
        /// in a separate message.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"enterNum", DataFormat = DataFormat.TwosComplement)]
        public int enterNum
        {
            get { if (__Hotfix0_get_enterNum != null) { return (int)__Hotfix0_get_enterNum.Invoke(this); } return _enterNum; }
            set { if (__Hotfix0_set_enterNum != null) { __Hotfix0_set_enterNum.Invoke(this, value); return; } _enterNum = value; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// Unknown tags received with this message are kept in the per-instance extension store and
        /// written back on reserialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { if (__Hotfix0_GetExtensionObject != null) { return (IExtension)__Hotfix0_GetExtensionObject.Invoke(this, createIfMissing); } return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
