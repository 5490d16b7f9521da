/*
 * Five protobuf message classes for slave formation and attribute data. S_C_SlaveFormationAttr and
 * S_C_SendSlaveAttrSum pair required numbers (a long, plus an int id in the second) with one or
 * more repeated lists of sSlaveAttrInfo. S_C_Slave_Leave_Formation_Succ carries only two repeated
 * lists, and C_S_Slave_Leave_Formation and C_S_Slave_Active carry a single required int. Each list
 * is a readonly field exposed through a getter with no setter, so protobuf-net fills the existing
 * list in place when decoding. Every member first checks a static delegate for itself and defers
 * to it when set.
 */
using MessageLibrary;
using System;
using System.Collections.Generic;
using ObnoRio;
using XLua;
namespace Slave
{
    /// <summary>
    /// 获取所有奴隶属性界面 返回 当前布阵属性
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_SlaveFormationAttr")]
    public class S_C_SlaveFormationAttr : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing store for iCE. Because it is a long, its getter and setter delegates have
        /// long-typed signatures rather than the int ones used elsewhere.
        /// </summary>
        private long _iCE;
        /// <summary>
        /// Created once with the object and never replaced, since it is readonly. Decoding appends
        /// to it, so merging two messages into the same instance accumulates both sets of entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sSlaveAttrInfo> _attr = new global::System.Collections.Generic.List<sSlaveAttrInfo>();
        /// <summary>
        /// Required long in varint form: an iCE of 0 still writes 08 00, values up to 2^63-1 fit,
        /// and any negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iCE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long iCE
        {
            get
            {
                if (__Hotfix0_get_iCE != null)
                {
                    return __Hotfix0_get_iCE(this);
                }
                return _iCE;
            }
            set
            {
                if (__Hotfix0_set_iCE != null)
                {
                    __Hotfix0_set_iCE(this, value);
                    return;
                }
                this._iCE = value;
            }
        }
        /// <summary>
        /// A repeated field has no IsRequired: an empty list writes no bytes, and a message with no
        /// entries decodes to an empty, non-null list because _attr already exists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"attr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sSlaveAttrInfo> attr
        {
            get
            {
                // A set getter delegate supplies the list that protobuf-net both writes from and
                // appends into, so decoded entries go to that list and _attr stays empty.
                if (__Hotfix0_get_attr != null)
                {
                    return __Hotfix0_get_attr(this);
                }
                return _attr;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The delegate receives createIfMissing unchanged; without it, the helper creates a store
        /// in extensionObject only when asked to.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject_createIfMissing != null)
            {
                return __Hotfix0_GetExtensionObject_createIfMissing(this, createIfMissing);
            }
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public S_C_SlaveFormationAttr()
        {
            // Runs after _attr is created by its initialiser, so a constructor delegate can
            // already add to the list.
            XLua.__XLua_Gen_Delegate0 __hotfix_call = _c__Hotfix0_ctor;
            if (__hotfix_call != null)
            {
                __hotfix_call(this);
            }
        }

        /// <summary>
        /// attr has a getter delegate slot but no setter slot, because attr has no setter; iCE has
        /// both.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_createIfMissing = null;
        private static XLua.__XLua_Gen_Delegate1939 __Hotfix0_get_attr = null;
        private static XLua.__XLua_Gen_Delegate380 __Hotfix0_get_iCE = null;
        private static XLua.__XLua_Gen_Delegate377 __Hotfix0_set_iCE = null;
    }

    /// <summary>
    /// 离开布阵
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C_S_Slave_Leave_Formation")]
    public class C_S_Slave_Leave_Formation : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Single int sent as field 1; for example, nSlave 7 encodes as 08 07.
        /// </summary>
        private int _nSlave;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nSlave", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSlave
        {
            get
            {
                if (__Hotfix0_get_nSlave != null)
                {
                    return __Hotfix0_get_nSlave(this);
                }
                return _nSlave;
            }
            set
            {
                if (__Hotfix0_set_nSlave != null)
                {
                    // If only the setter delegate is set, this path never writes _nSlave, so the
                    // plain getter keeps returning the old value.
                    __Hotfix0_set_nSlave(this, value);
                    return;
                }
                this._nSlave = value;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject_createIfMissing != null)
            {
                return __Hotfix0_GetExtensionObject_createIfMissing(this, createIfMissing);
            }
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public C_S_Slave_Leave_Formation()
        {
            XLua.__XLua_Gen_Delegate0 __hotfix_call = _c__Hotfix0_ctor;
            if (__hotfix_call != null)
            {
                __hotfix_call(this);
            }
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_createIfMissing = null;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSlave = null;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSlave = null;
    }

    /// <summary>
    /// 离开布阵成功
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_Slave_Leave_Formation_Succ")]
    public class S_C_Slave_Leave_Formation_Succ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Two independent repeated lists. Nothing here ties entries of list to entries of
        /// slaveList, so their counts need not match.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FormationData> _list = new global::System.Collections.Generic.List<FormationData>();
        /// <summary>
        /// Each entry is written separately under field 1 and read back, appended in arrival order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FormationData> list
        {
            get
            {
                if (__Hotfix0_get_list != null)
                {
                    return __Hotfix0_get_list(this);
                }
                return _list;
            }
        }

        /// <summary>
        /// Decoded entries for field 2 are appended to this readonly list in the order they arrive.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SlaveBelongFomation> _slaveList = new global::System.Collections.Generic.List<SlaveBelongFomation>();
        [global::ProtoBuf.ProtoMember(2, Name = @"slaveList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SlaveBelongFomation> slaveList
        {
            get
            {
                if (__Hotfix0_get_slaveList != null)
                {
                    return __Hotfix0_get_slaveList(this);
                }
                return _slaveList;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject_createIfMissing != null)
            {
                return __Hotfix0_GetExtensionObject_createIfMissing(this, createIfMissing);
            }
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public S_C_Slave_Leave_Formation_Succ()
        {
            XLua.__XLua_Gen_Delegate0 __hotfix_call = _c__Hotfix0_ctor;
            if (__hotfix_call != null)
            {
                __hotfix_call(this);
            }
        }

        /// <summary>
        /// Each list has its own getter delegate type because the element types differ.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_createIfMissing = null;
        private static XLua.__XLua_Gen_Delegate1944 __Hotfix0_get_list = null;
        private static XLua.__XLua_Gen_Delegate1945 __Hotfix0_get_slaveList = null;
    }

    /// <summary>
    /// 奴隶激活
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C_S_Slave_Active")]
    public class C_S_Slave_Active : global::ProtoBuf.IExtensible
    {
        private int _slaveId;

        /// <summary>
        /// Required int like nSlave, so slaveId 0 is still written, and no range is checked before
        /// it is encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"slaveId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slaveId
        {
            get
            {
                if (__Hotfix0_get_slaveId != null)
                {
                    return __Hotfix0_get_slaveId(this);
                }
                return _slaveId;
            }
            set
            {
                if (__Hotfix0_set_slaveId != null)
                {
                    __Hotfix0_set_slaveId(this, value);
                    return;
                }
                this._slaveId = value;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject_createIfMissing != null)
            {
                return __Hotfix0_GetExtensionObject_createIfMissing(this, createIfMissing);
            }
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public C_S_Slave_Active()
        {
            XLua.__XLua_Gen_Delegate0 __hotfix_call = _c__Hotfix0_ctor;
            if (__hotfix_call != null)
            {
                __hotfix_call(this);
            }
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_createIfMissing = null;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_slaveId = null;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_slaveId = null;
    }

    /// <summary>
    /// 发送奴隶属性总和
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_SendSlaveAttrSum")]
    public class S_C_SendSlaveAttrSum : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The scalars are fields 1 and 2 and the three attribute lists are fields 3 to 5. All
        /// three lists share the element type sSlaveAttrInfo, so only the field number tells which
        /// list an entry belongs to.
        /// </summary>
        private int _nSlaveID;
        private long _nCE;
        /// <summary>
        /// Each list starts empty and stays non-null, so callers can iterate it without a null
        /// check unless a getter delegate returns null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sSlaveAttrInfo> _slaveAttrAllList = new global::System.Collections.Generic.List<sSlaveAttrInfo>();
        private readonly global::System.Collections.Generic.List<sSlaveAttrInfo> _slaveNextLevelAttrAllList = new global::System.Collections.Generic.List<sSlaveAttrInfo>();
        private readonly global::System.Collections.Generic.List<sSlaveAttrInfo> _slaveNextStarAttrAllList = new global::System.Collections.Generic.List<sSlaveAttrInfo>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nSlaveID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSlaveID
        {
            get
            {
                if (__Hotfix0_get_nSlaveID != null)
                {
                    return __Hotfix0_get_nSlaveID(this);
                }
                return _nSlaveID;
            }
            set
            {
                if (__Hotfix0_set_nSlaveID != null)
                {
                    __Hotfix0_set_nSlaveID(this, value);
                    return;
                }
                this._nSlaveID = value;
            }
        }

        /// <summary>
        /// nCE is a long varint under field 2 with key 0x10, so a value of 1000 encodes as 10 E8
        /// 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nCE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nCE
        {
            get
            {
                if (__Hotfix0_get_nCE != null)
                {
                    return __Hotfix0_get_nCE(this);
                }
                return _nCE;
            }
            set
            {
                if (__Hotfix0_set_nCE != null)
                {
                    __Hotfix0_set_nCE(this, value);
                    return;
                }
                this._nCE = value;
            }
        }

        /// <summary>
        /// Entries with field numbers 3, 4 and 5 are routed into these three lists; swapping the
        /// numbers would swap which list encoded data lands in.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"slaveAttrAllList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sSlaveAttrInfo> slaveAttrAllList
        {
            get
            {
                if (__Hotfix0_get_slaveAttrAllList != null)
                {
                    return __Hotfix0_get_slaveAttrAllList(this);
                }
                return _slaveAttrAllList;
            }
        }

        [global::ProtoBuf.ProtoMember(4, Name = @"slaveNextLevelAttrAllList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sSlaveAttrInfo> slaveNextLevelAttrAllList
        {
            get
            {
                // A delegate here can return a different list, in which case decoding fills that
                // list and the backing list stays as it was.
                if (__Hotfix0_get_slaveNextLevelAttrAllList != null)
                {
                    return __Hotfix0_get_slaveNextLevelAttrAllList(this);
                }
                return _slaveNextLevelAttrAllList;
            }
        }

        [global::ProtoBuf.ProtoMember(5, Name = @"slaveNextStarAttrAllList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sSlaveAttrInfo> slaveNextStarAttrAllList
        {
            get
            {
                if (__Hotfix0_get_slaveNextStarAttrAllList != null)
                {
                    return __Hotfix0_get_slaveNextStarAttrAllList(this);
                }
                return _slaveNextStarAttrAllList;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject_createIfMissing != null)
            {
                return __Hotfix0_GetExtensionObject_createIfMissing(this, createIfMissing);
            }
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// A constructor delegate runs once all five backing fields hold their defaults: 0, 0 and
        /// three empty lists.
        /// </summary>
        public S_C_SendSlaveAttrSum()
        {
            XLua.__XLua_Gen_Delegate0 __hotfix_call = _c__Hotfix0_ctor;
            if (__hotfix_call != null)
            {
                __hotfix_call(this);
            }
        }

        /// <summary>
        /// The three list getter delegates share one type, since all return
        /// List&lt;sSlaveAttrInfo&gt;, the same type used for attr above. nCE uses the long-typed
        /// pair and nSlaveID the int pair.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_createIfMissing = null;
        private static XLua.__XLua_Gen_Delegate1939 __Hotfix0_get_slaveAttrAllList = null;
        private static XLua.__XLua_Gen_Delegate1939 __Hotfix0_get_slaveNextLevelAttrAllList = null;
        private static XLua.__XLua_Gen_Delegate1939 __Hotfix0_get_slaveNextStarAttrAllList = null;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSlaveID = null;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSlaveID = null;
        private static XLua.__XLua_Gen_Delegate380 __Hotfix0_get_nCE = null;
        private static XLua.__XLua_Gen_Delegate377 __Hotfix0_set_nCE = null;
    }
}
