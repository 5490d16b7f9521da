/*
 * Defines protobuf-net message classes whose properties map to numbered wire fields, with XLua
 * hook points on every member. Each constructor, property accessor and helper method first reads a
 * private static delegate field; when a delegate is present it takes over that member, and
 * otherwise the plain field logic below it runs. Optional integers are stored as nullable fields,
 * and each one has a Specified property plus ShouldSerialize and Reset methods that protobuf-net
 * finds by name to decide whether the field is written. Unknown wire data is kept per instance
 * through the IExtensible extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using XLua;

namespace Wing
{
    /// <summary>
    /// Message with one required integer, two optional integers and one repeated integer list,
    /// under the contract name given in the attribute. The optional positions keep a "not present"
    /// state apart from a present zero.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"C_S_SpiritSymbol")]
    public class C_S_SpiritSymbol : IExtensible
    {
        private int _nType;
        /// <summary>
        /// Null means the field is absent, both on the wire and through nStarPosSpecified, and a
        /// present value of 0 is a separate state. The same applies to _nTargetPos.
        /// </summary>
        private int? _nStarPos;
        private int? _nTargetPos;
        /// <summary>
        /// Readonly and created once in the constructor, so the same list instance lives for the
        /// whole life of the object and nothing can replace it with null.
        /// </summary>
        private readonly List<int> _nDecomType;
        /// <summary>
        /// Holds fields read from the wire that this contract does not declare; it stays null until
        /// Extensible.GetExtensionObject creates it on demand.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Static hook slots, one per member, start out null. While a slot is null its member runs
        /// its plain body. A delegate stored in a slot replaces that member for every instance of
        /// the class at once.
        /// </summary>
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nType;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nType;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nStarPos;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nStarPos;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_nStarPosSpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_nStarPosSpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenStarPos;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetnStarPos;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nTargetPos;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nTargetPos;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_nTargetPosSpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_nTargetPosSpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenTargetPos;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetnTargetPos;
        private static __XLua_Gen_Delegate452 __Hotfix0_get_nDecomType;
        private static __XLua_Gen_Delegate1815 __Hotfix0_ProtoBuf_IExtensible_GetExtensionObject;

        /// <summary>
        /// The list is built before the constructor hook runs, so a hook that touches nDecomType
        /// already finds it non-null.
        /// </summary>
        public C_S_SpiritSymbol()
        {
            this._nDecomType = new List<int>();
            // The hook is read into a local once, so the null check and the call use the same
            // delegate even if the static slot changes in between.
            __XLua_Gen_Delegate0 @bridge = _c__Hotfix0_ctor;
            if (@bridge != null)
            {
                @bridge.Invoke(this);
            }
        }

        /// <summary>
        /// Tag 1, required. Because it is required, protobuf-net writes it even when the value is
        /// 0, while an optional value field at its default would be left out. TwosComplement writes
        /// a plain varint, so a negative value takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"nType")]
        public int nType
        {
            get
            {
                __XLua_Gen_Delegate55 @bridge = __Hotfix0_get_nType;
                if (@bridge != null)
                {
                    // A getter hook fully replaces the read, and the backing field is not
                    // consulted at all.
                    return @bridge.Invoke(this);
                }
                return this._nType;
            }
            set
            {
                // A setter hook takes the place of the store. With a hook installed, _nType is
                // left unchanged unless the hook writes it.
                __XLua_Gen_Delegate4 @bridge = __Hotfix0_set_nType;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    this._nType = value;
                }
            }
        }

        /// <summary>
        /// Tag 2, optional. Whether it is written depends on ShouldSerializenStarPos, not on the
        /// value being non-zero.
        /// </summary>
        [ProtoMember(2, IsRequired = false, DataFormat = DataFormat.TwosComplement, Name = @"nStarPos")]
        public int nStarPos
        {
            get
            {
                __XLua_Gen_Delegate55 @bridge = __Hotfix0_get_nStarPos;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                // An absent value reads as 0, so a caller cannot tell "unset" from "set to 0" here
                // and must check nStarPosSpecified.
                return (int)(this._nStarPos ?? 0);
            }
            set
            {
                __XLua_Gen_Delegate4 @bridge = __Hotfix0_set_nStarPos;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    // Any assignment, including 0, makes the field present, because the nullable
                    // then holds a value.
                    this._nStarPos = value;
                }
            }
        }

        /// <summary>
        /// XmlIgnore keeps this flag out of XML output and Browsable(false) hides it from property
        /// grids. It is still public so that protobuf-net and callers can read and set presence.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public bool nStarPosSpecified
        {
            get
            {
                __XLua_Gen_Delegate1 @bridge = __Hotfix0_get_nStarPosSpecified;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                // This check uses the nullable field directly rather than nStarPos, so a present 0
                // is reported as specified.
                return this._nStarPos != null;
            }
            set
            {
                __XLua_Gen_Delegate24 @bridge = __Hotfix0_set_nStarPosSpecified;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    // Acts only when the requested state differs from the current one. Example:
                    // _nStarPos is 5 and value is true, so true == false is false and 5 is kept.
                    // If value is false, false == false is true and the field is cleared. If the
                    // field is null and value is true, true == true, so the field becomes present.
                    if (value == (this._nStarPos == null))
                    {
                        // Turning presence on reads the current value through the nStarPos getter,
                        // so an absent field becomes a present 0, or whatever a getter hook
                        // returns. Turning it off sets null and loses the old value.
                        this._nStarPos = value ? new int?(this.nStarPos) : null;
                    }
                }
            }
        }

        /// <summary>
        /// protobuf-net looks up a method named ShouldSerialize plus the property name to decide
        /// whether to write the field. It is private and is reached only by that lookup.
        /// </summary>
        private bool ShouldSerializenStarPos()
        {
            __XLua_Gen_Delegate1 @bridge = __Hotfix0_ShouldSerializenStarPos;
            if (@bridge != null)
            {
                return @bridge.Invoke(this);
            }
            // Goes through the property, so a hook on nStarPosSpecified also steers serialization.
            return this.nStarPosSpecified;
        }

        /// <summary>
        /// Reset plus the property name is the companion convention that clears the member back to
        /// absent.
        /// </summary>
        private void ResetnStarPos()
        {
            __XLua_Gen_Delegate0 @bridge = __Hotfix0_ResetnStarPos;
            if (@bridge != null)
            {
                @bridge.Invoke(this);
            }
            else
            {
                // Routed through the Specified setter. If the field is already null nothing
                // changes, and otherwise it becomes null.
                this.nStarPosSpecified = false;
            }
        }

        /// <summary>
        /// Tag 3, optional, with the same nullable layout and presence rules as nStarPos.
        /// </summary>
        [ProtoMember(3, IsRequired = false, DataFormat = DataFormat.TwosComplement, Name = @"nTargetPos")]
        public int nTargetPos
        {
            get
            {
                __XLua_Gen_Delegate55 @bridge = __Hotfix0_get_nTargetPos;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                // Reads 0 when the field is absent, so presence has to come from
                // nTargetPosSpecified.
                return (int)(this._nTargetPos ?? 0);
            }
            set
            {
                __XLua_Gen_Delegate4 @bridge = __Hotfix0_set_nTargetPos;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    this._nTargetPos = value;
                }
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nTargetPosSpecified
        {
            get
            {
                __XLua_Gen_Delegate1 @bridge = __Hotfix0_get_nTargetPosSpecified;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                return this._nTargetPos != null;
            }
            set
            {
                __XLua_Gen_Delegate24 @bridge = __Hotfix0_set_nTargetPosSpecified;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    // Changes state only on a real change. For example, a null field with value
                    // true becomes a present 0, and a present 7 with value false becomes null.
                    if (value == (this._nTargetPos == null))
                    {
                        this._nTargetPos = value ? new int?(this.nTargetPos) : null;
                    }
                }
            }
        }

        /// <summary>
        /// Found by name by protobuf-net, and it returns the presence flag through its property.
        /// </summary>
        private bool ShouldSerializenTargetPos()
        {
            __XLua_Gen_Delegate1 @bridge = __Hotfix0_ShouldSerializenTargetPos;
            if (@bridge != null)
            {
                return @bridge.Invoke(this);
            }
            return this.nTargetPosSpecified;
        }

        /// <summary>
        /// Clears nTargetPos back to absent through the Specified setter.
        /// </summary>
        private void ResetnTargetPos()
        {
            __XLua_Gen_Delegate0 @bridge = __Hotfix0_ResetnTargetPos;
            if (@bridge != null)
            {
                @bridge.Invoke(this);
            }
            else
            {
                this.nTargetPosSpecified = false;
            }
        }

        /// <summary>
        /// Tag 4, a repeated integer field. With no setter, protobuf-net adds decoded items into
        /// the existing list, and an empty list writes nothing for this tag.
        /// </summary>
        [ProtoMember(4, Name = @"nDecomType", DataFormat = DataFormat.TwosComplement)]
        public List<int> nDecomType
        {
            get
            {
                __XLua_Gen_Delegate452 @bridge = __Hotfix0_get_nDecomType;
                if (@bridge != null)
                {
                    // A getter hook may return a different list, and then serialization reads
                    // from, or adds to, that list instead of _nDecomType.
                    return @bridge.Invoke(this);
                }
                return this._nDecomType;
            }
        }

        /// <summary>
        /// Explicit IExtensible implementation, so it is reached only through the interface.
        /// protobuf-net uses it to store and read fields that are not declared here.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            __XLua_Gen_Delegate1815 @bridge = __Hotfix0_ProtoBuf_IExtensible_GetExtensionObject;
            if (@bridge != null)
            {
                return @bridge.Invoke(this, createIfMissing);
            }
            // The field is passed by ref so the helper can create and assign the extension store
            // when createIfMissing is true, and can return null when the store is missing and
            // createIfMissing is false.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Message with three required integer fields on tags 1 to 3, with no optional fields and no
    /// presence flags.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"S_C_RetOperate")]
    public class S_C_RetOperate : IExtensible
    {
        /// <summary>
        /// Plain ints because every field is required. A field that never arrives keeps its default
        /// of 0.
        /// </summary>
        private int _nType;
        private int _nResult;
        private int _nCe;
        private IExtension extensionObject;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nType;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nType;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nResult;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nResult;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nCe;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nCe;
        private static __XLua_Gen_Delegate1815 __Hotfix0_ProtoBuf_IExtensible_GetExtensionObject;

        /// <summary>
        /// Without a constructor hook, all three fields start at 0 and the extension store starts
        /// at null.
        /// </summary>
        public S_C_RetOperate()
        {
            __XLua_Gen_Delegate0 @bridge = _c__Hotfix0_ctor;
            if (@bridge != null)
            {
                @bridge.Invoke(this);
            }
        }

        /// <summary>
        /// Required tag 1. It is written on every serialization, including when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"nType")]
        public int nType
        {
            get
            {
                __XLua_Gen_Delegate55 @bridge = __Hotfix0_get_nType;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                return this._nType;
            }
            set
            {
                __XLua_Gen_Delegate4 @bridge = __Hotfix0_set_nType;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    this._nType = value;
                }
            }
        }

        /// <summary>
        /// Required tag 2, with the same get and set hook pattern as nType.
        /// </summary>
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"nResult")]
        public int nResult
        {
            get
            {
                __XLua_Gen_Delegate55 @bridge = __Hotfix0_get_nResult;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                return this._nResult;
            }
            set
            {
                __XLua_Gen_Delegate4 @bridge = __Hotfix0_set_nResult;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    this._nResult = value;
                }
            }
        }

        /// <summary>
        /// Required tag 3, a varint integer like the other two.
        /// </summary>
        [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"nCe")]
        public int nCe
        {
            get
            {
                __XLua_Gen_Delegate55 @bridge = __Hotfix0_get_nCe;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                return this._nCe;
            }
            set
            {
                __XLua_Gen_Delegate4 @bridge = __Hotfix0_set_nCe;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    this._nCe = value;
                }
            }
        }

        /// <summary>
        /// Gives protobuf-net this instance's store for undeclared fields, creating it only when
        /// asked.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            __XLua_Gen_Delegate1815 @bridge = __Hotfix0_ProtoBuf_IExtensible_GetExtensionObject;
            if (@bridge != null)
            {
                return @bridge.Invoke(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Message with two required integers, three optional integers that track presence, and one
    /// required bool on tag 6.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"C_S_SpiritSymbolFusionTransform")]
    public class C_S_SpiritSymbolFusionTransform : IExtensible
    {
        private int _nType;
        /// <summary>
        /// Here nTargetPos is required and plain, unlike the optional nullable one in
        /// C_S_SpiritSymbol with the same property name.
        /// </summary>
        private int _nTargetPos;
        /// <summary>
        /// The three nullable fields below use null for "absent". Each has its own Specified,
        /// ShouldSerialize and Reset members.
        /// </summary>
        private int? _nAssistPos;
        private int? _nAssistSelectAttr;
        private int? _nLockAttr;
        /// <summary>
        /// Required bool, so false is still written on the wire.
        /// </summary>
        private bool _bSelectAutoBuy;
        private IExtension extensionObject;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nType;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nType;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nTargetPos;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nTargetPos;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nAssistPos;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nAssistPos;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_nAssistPosSpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_nAssistPosSpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenAssistPos;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetnAssistPos;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nAssistSelectAttr;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nAssistSelectAttr;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_nAssistSelectAttrSpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_nAssistSelectAttrSpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenAssistSelectAttr;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetnAssistSelectAttr;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nLockAttr;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nLockAttr;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_nLockAttrSpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_nLockAttrSpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenLockAttr;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetnLockAttr;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_bSelectAutoBuy;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_bSelectAutoBuy;
        private static __XLua_Gen_Delegate1815 __Hotfix0_ProtoBuf_IExtensible_GetExtensionObject;

        /// <summary>
        /// No fields need setting up here, so the constructor only offers the hook a chance to run.
        /// </summary>
        public C_S_SpiritSymbolFusionTransform()
        {
            __XLua_Gen_Delegate0 @bridge = _c__Hotfix0_ctor;
            if (@bridge != null)
            {
                @bridge.Invoke(this);
            }
        }

        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"nType")]
        public int nType
        {
            get
            {
                __XLua_Gen_Delegate55 @bridge = __Hotfix0_get_nType;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                return this._nType;
            }
            set
            {
                __XLua_Gen_Delegate4 @bridge = __Hotfix0_set_nType;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    this._nType = value;
                }
            }
        }

        /// <summary>
        /// Required tag 2. A value of 0 is written, not skipped.
        /// </summary>
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"nTargetPos")]
        public int nTargetPos
        {
            get
            {
                __XLua_Gen_Delegate55 @bridge = __Hotfix0_get_nTargetPos;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                return this._nTargetPos;
            }
            set
            {
                __XLua_Gen_Delegate4 @bridge = __Hotfix0_set_nTargetPos;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    this._nTargetPos = value;
                }
            }
        }

        /// <summary>
        /// Tag 3, optional, stored in the nullable _nAssistPos.
        /// </summary>
        [ProtoMember(3, IsRequired = false, DataFormat = DataFormat.TwosComplement, Name = @"nAssistPos")]
        public int nAssistPos
        {
            get
            {
                __XLua_Gen_Delegate55 @bridge = __Hotfix0_get_nAssistPos;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                // An absent value reads as 0, so use nAssistPosSpecified to tell it apart from a
                // present 0.
                return (int)(this._nAssistPos ?? 0);
            }
            set
            {
                __XLua_Gen_Delegate4 @bridge = __Hotfix0_set_nAssistPos;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    this._nAssistPos = value;
                }
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool nAssistPosSpecified
        {
            get
            {
                __XLua_Gen_Delegate1 @bridge = __Hotfix0_get_nAssistPosSpecified;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                return this._nAssistPos != null;
            }
            set
            {
                __XLua_Gen_Delegate24 @bridge = __Hotfix0_set_nAssistPosSpecified;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    // Changes only when the requested presence differs from the current one. For
                    // example, a present 3 with true stays 3, and a present 3 with false becomes
                    // null.
                    if (value == (this._nAssistPos == null))
                    {
                        // Switching on copies the current getter result, which is 0 for an absent
                        // field unless a getter hook returns something else.
                        this._nAssistPos = value ? new int?(this.nAssistPos) : null;
                    }
                }
            }
        }

        /// <summary>
        /// protobuf-net calls this by name and writes tag 3 only when it returns true.
        /// </summary>
        private bool ShouldSerializenAssistPos()
        {
            __XLua_Gen_Delegate1 @bridge = __Hotfix0_ShouldSerializenAssistPos;
            if (@bridge != null)
            {
                return @bridge.Invoke(this);
            }
            return this.nAssistPosSpecified;
        }

        /// <summary>
        /// Clears nAssistPos to absent through the Specified setter.
        /// </summary>
        private void ResetnAssistPos()
        {
            __XLua_Gen_Delegate0 @bridge = __Hotfix0_ResetnAssistPos;
            if (@bridge != null)
            {
                @bridge.Invoke(this);
            }
            else
            {
                this.nAssistPosSpecified = false;
            }
        }

        /// <summary>
        /// Tag 4, optional, with the same nullable rules as nAssistPos.
        /// </summary>
        [ProtoMember(4, IsRequired = false, DataFormat = DataFormat.TwosComplement, Name = @"nAssistSelectAttr")]
        public int nAssistSelectAttr
        {
            get
            {
                __XLua_Gen_Delegate55 @bridge = __Hotfix0_get_nAssistSelectAttr;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                // 0 when absent, whatever the wire held before.
                return (int)(this._nAssistSelectAttr ?? 0);
            }
            set
            {
                __XLua_Gen_Delegate4 @bridge = __Hotfix0_set_nAssistSelectAttr;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    this._nAssistSelectAttr = value;
                }
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool nAssistSelectAttrSpecified
        {
            get
            {
                __XLua_Gen_Delegate1 @bridge = __Hotfix0_get_nAssistSelectAttrSpecified;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                return this._nAssistSelectAttr != null;
            }
            set
            {
                __XLua_Gen_Delegate24 @bridge = __Hotfix0_set_nAssistSelectAttrSpecified;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    // No-op when the state already matches. Otherwise a null field becomes a
                    // present value and a present field becomes null.
                    if (value == (this._nAssistSelectAttr == null))
                    {
                        this._nAssistSelectAttr = value ? new int?(this.nAssistSelectAttr) : null;
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether tag 4 is written, using the presence flag read through its property.
        /// </summary>
        private bool ShouldSerializenAssistSelectAttr()
        {
            __XLua_Gen_Delegate1 @bridge = __Hotfix0_ShouldSerializenAssistSelectAttr;
            if (@bridge != null)
            {
                return @bridge.Invoke(this);
            }
            return this.nAssistSelectAttrSpecified;
        }

        /// <summary>
        /// Marks nAssistSelectAttr as absent, so it is skipped on the next write.
        /// </summary>
        private void ResetnAssistSelectAttr()
        {
            __XLua_Gen_Delegate0 @bridge = __Hotfix0_ResetnAssistSelectAttr;
            if (@bridge != null)
            {
                @bridge.Invoke(this);
            }
            else
            {
                this.nAssistSelectAttrSpecified = false;
            }
        }

        /// <summary>
        /// Tag 5, optional, stored as a nullable.
        /// </summary>
        [ProtoMember(5, IsRequired = false, DataFormat = DataFormat.TwosComplement, Name = @"nLockAttr")]
        public int nLockAttr
        {
            get
            {
                __XLua_Gen_Delegate55 @bridge = __Hotfix0_get_nLockAttr;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                // An absent value reads as 0. Check nLockAttrSpecified before treating 0 as a real
                // value.
                return (int)(this._nLockAttr ?? 0);
            }
            set
            {
                __XLua_Gen_Delegate4 @bridge = __Hotfix0_set_nLockAttr;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    this._nLockAttr = value;
                }
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool nLockAttrSpecified
        {
            get
            {
                __XLua_Gen_Delegate1 @bridge = __Hotfix0_get_nLockAttrSpecified;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                return this._nLockAttr != null;
            }
            set
            {
                __XLua_Gen_Delegate24 @bridge = __Hotfix0_set_nLockAttrSpecified;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    // Same transition rule: true on a null field stores the getter's current
                    // result, which is normally 0, and false on a present field clears it.
                    if (value == (this._nLockAttr == null))
                    {
                        this._nLockAttr = value ? new int?(this.nLockAttr) : null;
                    }
                }
            }
        }

        /// <summary>
        /// Read by name by protobuf-net to decide whether tag 5 is written.
        /// </summary>
        private bool ShouldSerializenLockAttr()
        {
            __XLua_Gen_Delegate1 @bridge = __Hotfix0_ShouldSerializenLockAttr;
            if (@bridge != null)
            {
                return @bridge.Invoke(this);
            }
            return this.nLockAttrSpecified;
        }

        /// <summary>
        /// Clears nLockAttr back to absent.
        /// </summary>
        private void ResetnLockAttr()
        {
            __XLua_Gen_Delegate0 @bridge = __Hotfix0_ResetnLockAttr;
            if (@bridge != null)
            {
                @bridge.Invoke(this);
            }
            else
            {
                this.nLockAttrSpecified = false;
            }
        }

        /// <summary>
        /// DataFormat.Default writes the bool as a 0 or 1 varint. Being required, false is still
        /// written.
        /// </summary>
        [ProtoMember(6, IsRequired = true, DataFormat = DataFormat.Default, Name = @"bSelectAutoBuy")]
        public bool bSelectAutoBuy
        {
            get
            {
                __XLua_Gen_Delegate1 @bridge = __Hotfix0_get_bSelectAutoBuy;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                // Reads the plain field, and a missing value on the wire leaves it false.
                return this._bSelectAutoBuy;
            }
            set
            {
                __XLua_Gen_Delegate24 @bridge = __Hotfix0_set_bSelectAutoBuy;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    this._bSelectAutoBuy = value;
                }
            }
        }

        /// <summary>
        /// Returns this instance's store for unknown wire fields, or creates one when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            __XLua_Gen_Delegate1815 @bridge = __Hotfix0_ProtoBuf_IExtensible_GetExtensionObject;
            if (@bridge != null)
            {
                return @bridge.Invoke(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same field layout as S_C_RetOperate, with three required integers on tags 1 to 3, under a
    /// different contract name and with its own hook slots.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"S_C_SpiritSymbolFusionTransform")]
    public class S_C_SpiritSymbolFusionTransform : IExtensible
    {
        /// <summary>
        /// The hook slots below are separate from S_C_RetOperate's, so a hook installed on one
        /// class does not change the other.
        /// </summary>
        private int _nType;
        private int _nResult;
        private int _nCe;
        private IExtension extensionObject;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nType;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nType;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nResult;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nResult;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nCe;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nCe;
        private static __XLua_Gen_Delegate1815 __Hotfix0_ProtoBuf_IExtensible_GetExtensionObject;

        /// <summary>
        /// Without a hook, the fields keep their default values of 0.
        /// </summary>
        public S_C_SpiritSymbolFusionTransform()
        {
            __XLua_Gen_Delegate0 @bridge = _c__Hotfix0_ctor;
            if (@bridge != null)
            {
                @bridge.Invoke(this);
            }
        }

        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"nType")]
        public int nType
        {
            get
            {
                __XLua_Gen_Delegate55 @bridge = __Hotfix0_get_nType;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                return this._nType;
            }
            set
            {
                __XLua_Gen_Delegate4 @bridge = __Hotfix0_set_nType;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    this._nType = value;
                }
            }
        }

        /// <summary>
        /// Required tag 2, set and read through the same hook-then-field pattern.
        /// </summary>
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"nResult")]
        public int nResult
        {
            get
            {
                __XLua_Gen_Delegate55 @bridge = __Hotfix0_get_nResult;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                return this._nResult;
            }
            set
            {
                __XLua_Gen_Delegate4 @bridge = __Hotfix0_set_nResult;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    this._nResult = value;
                }
            }
        }

        [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"nCe")]
        public int nCe
        {
            get
            {
                __XLua_Gen_Delegate55 @bridge = __Hotfix0_get_nCe;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                return this._nCe;
            }
            set
            {
                __XLua_Gen_Delegate4 @bridge = __Hotfix0_set_nCe;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    this._nCe = value;
                }
            }
        }

        /// <summary>
        /// Lazily backs the IExtensible store for undeclared fields.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            __XLua_Gen_Delegate1815 @bridge = __Hotfix0_ProtoBuf_IExtensible_GetExtensionObject;
            if (@bridge != null)
            {
                return @bridge.Invoke(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Key and value pair message with a required int key on tag 1 and a required long value on tag
    /// 2.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"sAttribute")]
    public class sAttribute : IExtensible
    {
        private int _key;
        /// <summary>
        /// A 64-bit value, so its hooks use different delegate types from the int members.
        /// </summary>
        private long _value;
        private IExtension extensionObject;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_key;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_key;
        /// <summary>
        /// The hooks for the long property have their own delegate types, matching long instead of
        /// int.
        /// </summary>
        private static __XLua_Gen_Delegate380 __Hotfix0_get_value;
        private static __XLua_Gen_Delegate377 __Hotfix0_set_value;
        private static __XLua_Gen_Delegate1815 __Hotfix0_ProtoBuf_IExtensible_GetExtensionObject;

        public sAttribute()
        {
            __XLua_Gen_Delegate0 @bridge = _c__Hotfix0_ctor;
            if (@bridge != null)
            {
                @bridge.Invoke(this);
            }
        }

        /// <summary>
        /// Required tag 1, written even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"key")]
        public int key
        {
            get
            {
                __XLua_Gen_Delegate55 @bridge = __Hotfix0_get_key;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                return this._key;
            }
            set
            {
                __XLua_Gen_Delegate4 @bridge = __Hotfix0_set_key;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    this._key = value;
                }
            }
        }

        /// <summary>
        /// Required tag 2, with TwosComplement. A negative long is written as a ten-byte varint.
        /// </summary>
        [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement, Name = @"value")]
        public long value
        {
            get
            {
                __XLua_Gen_Delegate380 @bridge = __Hotfix0_get_value;
                if (@bridge != null)
                {
                    return @bridge.Invoke(this);
                }
                return this._value;
            }
            set
            {
                __XLua_Gen_Delegate377 @bridge = __Hotfix0_set_value;
                if (@bridge != null)
                {
                    @bridge.Invoke(this, value);
                }
                else
                {
                    // Inside this setter, value is the assigned long, which the plain path stores
                    // in _value.
                    this._value = value;
                }
            }
        }

        /// <summary>
        /// Same lazy extension store as the other messages, kept per instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            __XLua_Gen_Delegate1815 @bridge = __Hotfix0_ProtoBuf_IExtensible_GetExtensionObject;
            if (@bridge != null)
            {
                return @bridge.Invoke(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
