/*
 * Defines protobuf-net message contracts for skill entries. SkillData is an id/level pair, and
 * S_C_SoulSkillPanel and S_C_SoulSkillUpLevelResult each carry a repeated SkillData under tag 1.
 * C_S_SoulSkillUpLevel carries a single skill ID. Each constructor, accessor and
 * GetExtensionObject defers to a static XLua delegate of its class when one is assigned. Otherwise
 * it uses the backing field or the protobuf-net helper. The two list messages have the same field
 * layout, so bytes encoded from one decode cleanly as the other.
 */
namespace SlaveSoulSkill
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Text;
    using global::ProtoBuf;
    using global::XLua;

    /// <summary>
    /// Two required ints under tags 1 and 2. It is the element type of both list messages below.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SkillData")]
    public class SkillData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both fields start at zero when the hook runs.
        /// </summary>
        public SkillData()
        {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
            if (__gen_delegate != null)
            {
                __gen_delegate(this);
            }
        }

        /// <summary>
        /// Plain storage for the id and level. It is bypassed while the matching hooks are
        /// assigned.
        /// </summary>
        private int _nSkillId;
        private int _nSkillLv;
        private global::ProtoBuf.IExtension extensionObject;
        static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSkillId;
        static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSkillId;
        static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSkillLv;
        static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSkillLv;
        static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        /// <summary>
        /// Tag 1, a required plain varint. A negative ID is encoded in ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nSkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  int nSkillId
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 __gen_delegate = __Hotfix0_get_nSkillId;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._nSkillId;
            }

            set
            {
                XLua.__XLua_Gen_Delegate4 __gen_delegate = __Hotfix0_set_nSkillId;
                if (__gen_delegate != null)
                {
                    __gen_delegate(this, value);
                    return;
                }
                
                this._nSkillId = value;
            }
        }
        
        /// <summary>
        /// Tag 2. The class does not bound the level; any int is stored and sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nSkillLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  int nSkillLv
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 __gen_delegate = __Hotfix0_get_nSkillLv;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._nSkillLv;
            }

            set
            {
                XLua.__XLua_Gen_Delegate4 __gen_delegate = __Hotfix0_set_nSkillLv;
                if (__gen_delegate != null)
                {
                    __gen_delegate(this, value);
                    return;
                }
                
                this._nSkillLv = value;
            }
        }
        
        /// <summary>
        /// Creates this entry's extension storage only when asked with createIfMissing true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 __gen_delegate = __Hotfix0_GetExtensionObject;
            if (__gen_delegate != null)
            {
                return __gen_delegate(this, createIfMissing);
            }
            
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
    
    /// <summary>
    /// A single repeated SkillData under tag 1. Its layout is the same as
    /// S_C_SoulSkillUpLevelResult.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_SoulSkillPanel")]
    public class S_C_SoulSkillPanel : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is built first so a constructor hook can add entries to it.
        /// </summary>
        public S_C_SoulSkillPanel()
        {
            this._list = new List<SkillData>();
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
            if (__gen_delegate != null)
            {
                __gen_delegate(this);
            }
        }



        /// <summary>
        /// A fixed list reference. Decoding appends entries here in wire order, and duplicates are
        /// kept.
        /// </summary>
        private readonly List<SkillData> _list;
        private global::ProtoBuf.IExtension extensionObject;
        static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        static XLua.__XLua_Gen_Delegate1936 __Hotfix0_get_list;
        static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        /// <summary>
        /// Not IsRequired: an empty list writes nothing. There is no setter, so the list is changed
        /// in place.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public  List<SkillData> list
        {
            get
            {
                XLua.__XLua_Gen_Delegate1936 __gen_delegate = __Hotfix0_get_list;
                if (__gen_delegate != null)
                {
                    // With this hook set, reads and decoding use the list it returns.
                    return __gen_delegate(this);
                }
                
                return this._list;
            }
        }
            
        /// <summary>
        /// Stores unknown tags for re-encoding.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 __gen_delegate = __Hotfix0_GetExtensionObject;
            if (__gen_delegate != null)
            {
                return __gen_delegate(this, createIfMissing);
            }
            
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
    
    /// <summary>
    /// Carries only the skill ID under tag 1. A zero ID is still written because the field is
    /// required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C_S_SoulSkillUpLevel")]
    public class C_S_SoulSkillUpLevel : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The ID is zero when the hook runs.
        /// </summary>
        public C_S_SoulSkillUpLevel()
        {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
            if (__gen_delegate != null)
            {
                __gen_delegate(this);
            }
        }

        private int _nSkillId;
        private global::ProtoBuf.IExtension extensionObject;
        static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSkillId;
        static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSkillId;
        static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        /// <summary>
        /// Tag 1, a required int, matching SkillData.nSkillId in type and encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nSkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  int nSkillId
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 __gen_delegate = __Hotfix0_get_nSkillId;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._nSkillId;
            }

            set
            {
                XLua.__XLua_Gen_Delegate4 __gen_delegate = __Hotfix0_set_nSkillId;
                if (__gen_delegate != null)
                {
                    __gen_delegate(this, value);
                    return;
                }
                
                this._nSkillId = value;
            }
        }
        
        /// <summary>
        /// The same lazy extension lookup, using this message's own field.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 __gen_delegate = __Hotfix0_GetExtensionObject;
            if (__gen_delegate != null)
            {
                return __gen_delegate(this, createIfMissing);
            }
            
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
    
    /// <summary>
    /// Same shape as S_C_SoulSkillPanel: one repeated SkillData under tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_SoulSkillUpLevelResult")]
    public class S_C_SoulSkillUpLevelResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created before the hook, for the same reason as in S_C_SoulSkillPanel.
        /// </summary>
        public S_C_SoulSkillUpLevelResult()
        {
            this._list = new List<SkillData>();
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
            if (__gen_delegate != null)
            {
                __gen_delegate(this);
            }
        }



        /// <summary>
        /// The list reference is fixed. Decoding into an instance that already has entries appends
        /// to them.
        /// </summary>
        private readonly List<SkillData> _list;
        private global::ProtoBuf.IExtension extensionObject;
        static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        static XLua.__XLua_Gen_Delegate1936 __Hotfix0_get_list;
        static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        /// <summary>
        /// An empty list encodes to zero bytes, and an empty message decodes back to an empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public  List<SkillData> list
        {
            get
            {
                XLua.__XLua_Gen_Delegate1936 __gen_delegate = __Hotfix0_get_list;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._list;
            }
        }
            
        /// <summary>
        /// Keeps unknown tags for round-tripping. It returns null when none were stored and
        /// createIfMissing is false.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 __gen_delegate = __Hotfix0_GetExtensionObject;
            if (__gen_delegate != null)
            {
                return __gen_delegate(this, createIfMissing);
            }
            
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
    
}
