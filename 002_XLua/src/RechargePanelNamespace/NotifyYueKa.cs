/*
 * Forms a protobuf-net message from three optional ints (nID, leftTime and nState), in which a
 * field can be absent as distinct from zero. Each value lives in a nullable backing field. The int
 * property reads it with null mapped to 0, and the matching Specified property reports and toggles
 * whether the field is present. The private ShouldSerialize and Reset methods follow the naming
 * pattern that serializers and component-model tools look up by reflection, and they forward to
 * that flag. Every one of these members first checks its own static hotfix delegate and skips its
 * default body when one is set.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace RechargePanelNamespace
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "NotifyYueKa")]
    public class NotifyYueKa : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the field is absent; any assigned value, including 0, counts as present.
        /// </summary>
        private int? _nID;
        private int? _leftTime;
        private int? _nState;
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nID;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nID;
        /// <summary>
        /// Each optional field has separate hooks for its Specified getter and setter and its
        /// ShouldSerialize and Reset methods, so each step can be replaced on its own.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nIDSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nIDSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenID;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnID;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_leftTime;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_leftTime;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_leftTimeSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_leftTimeSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializeleftTime;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetleftTime;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nState;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nState;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nStateSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nStateSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenState;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnState;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        public NotifyYueKa()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
            hotfix?.Invoke(this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nID
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nID;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                // An absent field reads as 0, so nID alone cannot tell a missing ID from an ID of
                // 0; check nIDSpecified for that.
                return (int)(_nID ?? default(int));
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nID;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                // Any assignment makes the field present: after nID = 0, nIDSpecified is true and
                // field 1 is serialized as 0.
                _nID = value;
            }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this flag out of XML output and property grids; it
        /// tracks presence and is not message data.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nIDSpecified
        {
            get
            {
                XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_get_nIDSpecified;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                return _nID != null;
            }
            set
            {
                XLua.__XLua_Gen_Delegate24 hotfix = __Hotfix0_set_nIDSpecified;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                // Acts only when the request differs from the current state. Setting true while
                // _nID is null stores this.nID, which is 0 without a getter hook, so the field
                // becomes present with value 0. Setting false when _nID holds 7 clears it to null.
                // A matching request changes nothing, so setting true while it holds 7 keeps 7.
                // This.nID goes through the getter hook if one is set.
                if (value == (_nID == null)) _nID = value ? this.nID : (int?)null;
            }
        }
        private bool ShouldSerializenID()
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_ShouldSerializenID;
            if (hotfix != null)
            {
                return hotfix.Invoke(this);
            }
            
            // Defers to nIDSpecified, which can itself be hooked, so whether field 1 is written
            // follows whatever that flag reports.
            return nIDSpecified;
        }
        
        private void ResetnID()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = __Hotfix0_ResetnID;
            if (hotfix != null)
            {
                hotfix.Invoke(this);
                return;
            }
            
            // Clears through the Specified setter rather than writing _nID directly, so a hook on
            // nIDSpecified also governs reset.
            nIDSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"leftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int leftTime
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_leftTime;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                // Reads as 0 when absent, as nID does; leftTimeSpecified distinguishes that from a
                // stored 0.
                return (int)(_leftTime ?? default(int));
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_leftTime;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                // Assigning 0 still marks leftTime present, so field 2 is then written.
                _leftTime = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool leftTimeSpecified
        {
            get
            {
                XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_get_leftTimeSpecified;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                return _leftTime != null;
            }
            set
            {
                XLua.__XLua_Gen_Delegate24 hotfix = __Hotfix0_set_leftTimeSpecified;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                // Example: with _leftTime at 30, setting leftTimeSpecified to false nulls it;
                // leftTime then reads 0 and field 2 is not written. Setting it back to true stores
                // 0, not 30.
                if (value == (_leftTime == null)) _leftTime = value ? this.leftTime : (int?)null;
            }
        }
        private bool ShouldSerializeleftTime()
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_ShouldSerializeleftTime;
            if (hotfix != null)
            {
                return hotfix.Invoke(this);
            }
            
            // Whether field 2 goes on the wire is decided here, through the flag.
            return leftTimeSpecified;
        }
        
        private void ResetleftTime()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = __Hotfix0_ResetleftTime;
            if (hotfix != null)
            {
                hotfix.Invoke(this);
                return;
            }
            
            // After this, leftTime reads 0 and leftTimeSpecified reads false until a value is
            // assigned again.
            leftTimeSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nState;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                // Absent reads as 0; use nStateSpecified to tell that apart from a stored state of
                // 0.
                return (int)(_nState ?? default(int));
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nState;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                _nState = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStateSpecified
        {
            get
            {
                XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_get_nStateSpecified;
                if (hotfix != null)
                {
                    return hotfix.Invoke(this);
                }
                
                return _nState != null;
            }
            set
            {
                XLua.__XLua_Gen_Delegate24 hotfix = __Hotfix0_set_nStateSpecified;
                if (hotfix != null)
                {
                    hotfix.Invoke(this, value);
                    return;
                }
                
                // Same toggle as the other flags: true on an absent field stores the current
                // getter value, usually 0, and false on a present one drops it to null.
                if (value == (_nState == null)) _nState = value ? this.nState : (int?)null;
            }
        }
        private bool ShouldSerializenState()
        {
            XLua.__XLua_Gen_Delegate1 hotfix = __Hotfix0_ShouldSerializenState;
            if (hotfix != null)
            {
                return hotfix.Invoke(this);
            }
            
            // Field 3 is serialized only when this returns true.
            return nStateSpecified;
        }
        
        private void ResetnState()
        {
            XLua.__XLua_Gen_Delegate0 hotfix = __Hotfix0_ResetnState;
            if (hotfix != null)
            {
                hotfix.Invoke(this);
                return;
            }
            
            // Goes through the nStateSpecified setter, so any hook on it also applies here.
            nStateSpecified = false;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
            if (hotfix != null)
            {
                return hotfix.Invoke(this, createIfMissing);
            }
            // protobuf-net keeps fields it could not map in extensionObject, created lazily; with
            // createIfMissing false the call may return null.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
