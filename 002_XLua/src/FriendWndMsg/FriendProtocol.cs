/*
 * Defines protobuf-net message contracts for a friend feature: a server-to-client list of
 * recommended player nodes, and client-to-server requests that find a player by role ID or name or
 * track an enemy by role ID. Every property, constructor and IExtensible hook first copies a
 * static delegate field of its class. When that delegate is non-null it is called with the
 * instance and replaces the default body for all instances at once. Otherwise the accessor reads
 * or writes its plain backing field. The numbers in the ProtoMember attributes are each field's
 * identity on the wire, so both ends must agree on them.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace FriendWndMsg
{
    /// <summary>
    /// One recommended player as sent by the server, with nine required members: two strings and
    /// seven ints. Serializable lets binary formatters copy the instance fields, but the static
    /// hook fields belong to the type and are not part of that state.
    /// </summary>
    [ProtoContract(Name="MSG_S2C_FriendRecommendNode"), Serializable]
    public class MSG_S2C_FriendRecommendNode : IExtensible
    {
        [ProtoMember(1, IsRequired=true, DataFormat=DataFormat.Default, Name="strRoleID")]
        public string strRoleID {
            // Each of these bodies dispatches onto the registered hotfix delegate for this field when one is set.
            get {
                // Copying the static delegate into a local before the null test means a hook
                // cleared by another thread between the test and the call cannot become a null
                // invocation.
                XLua.__XLua_Gen_Delegate25 gen_to_be_invoked = __Hotfix0_get_strRoleID;
                if (gen_to_be_invoked == null) {
                    // With no getter hook the raw field is returned, and it stays null until
                    // something sets or deserializes it. Unlike the find request below, this
                    // getter applies no empty-string substitute.
                    return _strRoleID;
                }
                return gen_to_be_invoked(this);
            }
            set {
                // When a setter hook is present the backing field is not written at all. A getter
                // that has no hook of its own then keeps returning the earlier value.
                XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_strRoleID;
                if (gen_to_be_invoked != null) {
                    gen_to_be_invoked(this, value);
                }
                else {
                    _strRoleID = value;
                }
            }
        }

        [ProtoMember(2, IsRequired=true, DataFormat=DataFormat.Default, Name="strPlayerName")]
        public string strPlayerName {
            get {
                XLua.__XLua_Gen_Delegate25 gen_to_be_invoked = __Hotfix0_get_strPlayerName;
                if (gen_to_be_invoked == null) {
                    return _strPlayerName;
                }
                return gen_to_be_invoked(this);
            }
            set {
                XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_strPlayerName;
                if (gen_to_be_invoked != null) {
                    gen_to_be_invoked(this, value);
                }
                else {
                    _strPlayerName = value;
                }
            }
        }

        /// <summary>
        /// TwosComplement writes the int as a plain varint. Small positive values take one or two
        /// bytes, but a negative value is sign-extended to 64 bits and takes ten bytes: 1 costs one
        /// byte, while -1 costs ten.
        /// </summary>
        [ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="iJob")]
        public int iJob {
            get {
                // The int properties use a different delegate pair from the string ones because a
                // hook's return and argument types must match the property. Here Delegate55 and
                // Delegate4 carry ints, and Delegate25 and Delegate5 carry strings.
                XLua.__XLua_Gen_Delegate55 gen_to_be_invoked = __Hotfix0_get_iJob;
                if (gen_to_be_invoked == null) {
                    return _iJob;
                }
                return gen_to_be_invoked(this);
            }
            set {
                XLua.__XLua_Gen_Delegate4 gen_to_be_invoked = __Hotfix0_set_iJob;
                if (gen_to_be_invoked != null) {
                    gen_to_be_invoked(this, value);
                }
                else {
                    _iJob = value;
                }
            }
        }

        [ProtoMember(4, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="iGender")]
        public int iGender {
            get {
                XLua.__XLua_Gen_Delegate55 gen_to_be_invoked = __Hotfix0_get_iGender;
                if (gen_to_be_invoked == null) {
                    return _iGender;
                }
                return gen_to_be_invoked(this);
            }
            set {
                XLua.__XLua_Gen_Delegate4 gen_to_be_invoked = __Hotfix0_set_iGender;
                if (gen_to_be_invoked != null) {
                    gen_to_be_invoked(this, value);
                }
                else {
                    _iGender = value;
                }
            }
        }

        [ProtoMember(5, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="iLevel")]
        public int iLevel {
            get {
                XLua.__XLua_Gen_Delegate55 gen_to_be_invoked = __Hotfix0_get_iLevel;
                if (gen_to_be_invoked == null) {
                    return _iLevel;
                }
                return gen_to_be_invoked(this);
            }
            set {
                XLua.__XLua_Gen_Delegate4 gen_to_be_invoked = __Hotfix0_set_iLevel;
                if (gen_to_be_invoked != null) {
                    gen_to_be_invoked(this, value);
                }
                else {
                    _iLevel = value;
                }
            }
        }

        [ProtoMember(6, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="iRebornLevel")]
        public int iRebornLevel {
            get {
                XLua.__XLua_Gen_Delegate55 gen_to_be_invoked = __Hotfix0_get_iRebornLevel;
                if (gen_to_be_invoked == null) {
                    return _iRebornLevel;
                }
                return gen_to_be_invoked(this);
            }
            set {
                XLua.__XLua_Gen_Delegate4 gen_to_be_invoked = __Hotfix0_set_iRebornLevel;
                if (gen_to_be_invoked != null) {
                    gen_to_be_invoked(this, value);
                }
                else {
                    _iRebornLevel = value;
                }
            }
        }

        [ProtoMember(7, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="iCE")]
        public int iCE {
            get {
                XLua.__XLua_Gen_Delegate55 gen_to_be_invoked = __Hotfix0_get_iCE;
                if (gen_to_be_invoked == null) {
                    return _iCE;
                }
                return gen_to_be_invoked(this);
            }
            set {
                XLua.__XLua_Gen_Delegate4 gen_to_be_invoked = __Hotfix0_set_iCE;
                if (gen_to_be_invoked != null) {
                    gen_to_be_invoked(this, value);
                }
                else {
                    _iCE = value;
                }
            }
        }

        [ProtoMember(8, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="iHeadIcon")]
        public int iHeadIcon {
            get {
                XLua.__XLua_Gen_Delegate55 gen_to_be_invoked = __Hotfix0_get_iHeadIcon;
                if (gen_to_be_invoked == null) {
                    return _iHeadIcon;
                }
                return gen_to_be_invoked(this);
            }
            set {
                XLua.__XLua_Gen_Delegate4 gen_to_be_invoked = __Hotfix0_set_iHeadIcon;
                if (gen_to_be_invoked != null) {
                    gen_to_be_invoked(this, value);
                }
                else {
                    _iHeadIcon = value;
                }
            }
        }

        [ProtoMember(9, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="iHeadBgIcon")]
        public int iHeadBgIcon {
            get {
                XLua.__XLua_Gen_Delegate55 gen_to_be_invoked = __Hotfix0_get_iHeadBgIcon;
                if (gen_to_be_invoked == null) {
                    return _iHeadBgIcon;
                }
                return gen_to_be_invoked(this);
            }
            set {
                XLua.__XLua_Gen_Delegate4 gen_to_be_invoked = __Hotfix0_set_iHeadBgIcon;
                if (gen_to_be_invoked != null) {
                    gen_to_be_invoked(this, value);
                }
                else {
                    _iHeadBgIcon = value;
                }
            }
        }

        // Constructor: runs the registered hotfix ctor when present.
        public MSG_S2C_FriendRecommendNode() {
            XLua.__XLua_Gen_Delegate0 gen_to_be_invoked = _c__Hotfix0_ctor;
            if (gen_to_be_invoked != null) {
                // The hook runs after the fields hold their defaults (null strings, zero ints), so
                // it can overwrite any of them through the properties.
                gen_to_be_invoked(this);
            }
        }

        // Serializer hook: forwards to the registered hotfix, else stores the extension in this instance.
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 gen_to_be_invoked = _c__Hotfix1_IExtension_GetExtensionObject;
            if (gen_to_be_invoked == null) {
                // The field is passed by reference so that, when createIfMissing is true and
                // nothing exists yet, the helper can create the store and save it in
                // extensionObject. With false, the helper returns whatever is already there.
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
            return gen_to_be_invoked(this, createIfMissing);
        }

        // backing and hotfix hook fields
        private string _strRoleID;
        private string _strPlayerName;
        private int _iJob;
        private int _iGender;
        private int _iLevel;
        private int _iRebornLevel;
        private int _iCE;
        private int _iHeadIcon;
        private int _iHeadBgIcon;
        /// <summary>
        /// Holds data for fields the contract does not declare. It is created lazily through
        /// GetExtensionObject and is null until then.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Static, so one installed hook applies to every instance of the class. A null entry means
        /// the matching accessor falls back to its plain field access.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strRoleID;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strRoleID;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strPlayerName;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strPlayerName;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iJob;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iJob;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iGender;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iGender;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iLevel;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iLevel;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iRebornLevel;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iRebornLevel;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iCE;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iCE;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iHeadIcon;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iHeadIcon;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iHeadBgIcon;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iHeadBgIcon;
        private static XLua.__XLua_Gen_Delegate1815 _c__Hotfix1_IExtension_GetExtensionObject;
    }

    /// <summary>
    /// Server message that carries any number of recommendation nodes under field 1. The member is
    /// not marked required, so an empty list is valid.
    /// </summary>
    [ProtoContract(Name="MSG_S2C_FriendRecommends"), Serializable]
    public class MSG_S2C_FriendRecommends : IExtensible
    {
        /// <summary>
        /// Readonly and assigned only in the constructor. Without a getter hook the same list
        /// object is returned for the instance's lifetime, so nodes are added or removed in place
        /// rather than the list being replaced.
        /// </summary>
        private readonly List<MSG_S2C_FriendRecommendNode> _recommends;
        /// <summary>
        /// The property has no setter, so protobuf-net deserializes by adding decoded nodes into
        /// whatever list the getter returns. When a hook is installed, that includes a list the
        /// hook returns.
        /// </summary>
        [ProtoMember(1, DataFormat=DataFormat.Default, Name="recommends")]
        public List<MSG_S2C_FriendRecommendNode> recommends {
            get {
                XLua.__XLua_Gen_Delegate2370 gen_to_be_invoked = __Hotfix0_get_recommends;
                return ((gen_to_be_invoked == null) ? _recommends : gen_to_be_invoked(this));
            }
        }

        public MSG_S2C_FriendRecommends() {
            // The list is created before the constructor hook runs, so the hook can already read
            // or fill recommends without meeting null.
            _recommends = new List<MSG_S2C_FriendRecommendNode>();
            XLua.__XLua_Gen_Delegate0 gen_to_be_invoked = _c__Hotfix0_ctor;
            if (gen_to_be_invoked != null) {
                gen_to_be_invoked(this);
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 gen_to_be_invoked = _c__Hotfix1_IExtension_GetExtensionObject;
            return ((gen_to_be_invoked != null) ? gen_to_be_invoked(this, createIfMissing) : Extensible.GetExtensionObject(ref extensionObject, createIfMissing));
        }

        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate2370 __Hotfix0_get_recommends;
        private static XLua.__XLua_Gen_Delegate1815 _c__Hotfix1_IExtension_GetExtensionObject;
    }

    /// <summary>
    /// Client search request in which a role ID, a player name or both may be supplied. Both
    /// members are optional, and presence is tracked by whether the backing string is null rather
    /// than by a separate flag.
    /// </summary>
    [ProtoContract(Name="MSG_C2S_FriendFind"), Serializable]
    public class MSG_C2S_FriendFind : IExtensible
    {
        private string _strRoleID;
        private string _strPlayerName;

        [ProtoMember(1, IsRequired=false, DataFormat=DataFormat.Default, Name="strRoleID")]
        public string strRoleID {
            get {
                XLua.__XLua_Gen_Delegate25 gen_to_be_invoked = __Hotfix0_get_strRoleID;
                // An absent value reads as an empty string, so this getter alone cannot tell an
                // unset ID from an empty one. strRoleIDSpecified makes that distinction.
                return gen_to_be_invoked != null ? gen_to_be_invoked(this) : (_strRoleID ?? "");
            }
            set {
                XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_strRoleID;
                if (gen_to_be_invoked != null) {
                    gen_to_be_invoked(this, value);
                }
                else {
                    _strRoleID = value;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool strRoleIDSpecified {
            get {
                XLua.__XLua_Gen_Delegate1 gen_to_be_invoked = __Hotfix0_get_strRoleIDSpecified;
                // Presence is just _strRoleID being non-null. Assigning "" to the property marks
                // it present, and assigning null marks it absent.
                return gen_to_be_invoked != null ? gen_to_be_invoked(this) : (_strRoleID != null);
            }
            set {
                XLua.__XLua_Gen_Delegate24 gen_to_be_invoked = __Hotfix0_set_strRoleIDSpecified;
                if (gen_to_be_invoked != null) {
                    gen_to_be_invoked(this, value);
                }
                else if (value == (_strRoleID == null)) {
                    // Turning presence on stores the getter's result, which without a getter hook
                    // is "" because the field was null. Turning it off stores null. Example: with
                    // the field null, setting true makes it "" and the flag reads true; setting
                    // false then makes it null again.
                    _strRoleID = value ? strRoleID : null;
                }
            }
        }

        /// <summary>
        /// Named to the ShouldSerialize-plus-member convention that serializers look up by name, so
        /// the role ID is written only while it is present. Renaming either this method or the
        /// property breaks that link.
        /// </summary>
        private bool ShouldSerializestrRoleID() {
            XLua.__XLua_Gen_Delegate1 gen_to_be_invoked = __Hotfix0_ShouldSerializestrRoleID;
            return gen_to_be_invoked != null ? gen_to_be_invoked(this) : strRoleIDSpecified;
        }

        /// <summary>
        /// Follows the Reset-plus-member naming convention. Clearing goes through the Specified
        /// setter, so the field ends as null, and the call does nothing when it is already null.
        /// </summary>
        private void ResetstrRoleID() {
            XLua.__XLua_Gen_Delegate0 gen_to_be_invoked = __Hotfix0_ResetstrRoleID;
            if (gen_to_be_invoked != null) {
                gen_to_be_invoked(this);
                return;
            }
            // Default presence handling: unset the _Specified flag.
            strRoleIDSpecified = false;
        }

        /// <summary>
        /// Optional field 2. It is independent of field 1, so a request may carry the name alone,
        /// the ID alone or both.
        /// </summary>
        [ProtoMember(2, IsRequired=false, DataFormat=DataFormat.Default, Name="strPlayerName")]
        public string strPlayerName {
            get {
                XLua.__XLua_Gen_Delegate25 gen_to_be_invoked = __Hotfix0_get_strPlayerName;
                // As with the role ID, an unset name reads as "" while its backing field stays
                // null.
                return gen_to_be_invoked != null ? gen_to_be_invoked(this) : (_strPlayerName ?? "");
            }
            set {
                XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_strPlayerName;
                if (gen_to_be_invoked != null) {
                    gen_to_be_invoked(this, value);
                }
                else {
                    _strPlayerName = value;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool strPlayerNameSpecified {
            get {
                XLua.__XLua_Gen_Delegate1 gen_to_be_invoked = __Hotfix0_get_strPlayerNameSpecified;
                // Presence is the same null test as for the role ID. A name of "" still counts as
                // present and will be serialized.
                return gen_to_be_invoked != null ? gen_to_be_invoked(this) : (_strPlayerName != null);
            }
            set {
                XLua.__XLua_Gen_Delegate24 gen_to_be_invoked = __Hotfix0_set_strPlayerNameSpecified;
                if (gen_to_be_invoked != null) {
                    gen_to_be_invoked(this, value);
                }
                else if (value == (_strPlayerName == null)) {
                    // Same presence switch as the role ID. A null name set to present becomes "",
                    // and a name "abc" set to absent becomes null, losing the text.
                    _strPlayerName = value ? strPlayerName : null;
                }
            }
        }

        private bool ShouldSerializestrPlayerName() {
            XLua.__XLua_Gen_Delegate1 gen_to_be_invoked = __Hotfix0_ShouldSerializestrPlayerName;
            // Lets the serializer skip field 2 whenever the name is absent, so a search by role ID
            // alone sends no name at all.
            return gen_to_be_invoked != null ? gen_to_be_invoked(this) : strPlayerNameSpecified;
        }

        private void ResetstrPlayerName() {
            XLua.__XLua_Gen_Delegate0 gen_to_be_invoked = __Hotfix0_ResetstrPlayerName;
            if (gen_to_be_invoked != null) {
                gen_to_be_invoked(this);
                return;
            }
            // Default presence handling: unset the _Specified flag.
            strPlayerNameSpecified = false;
        }

        public MSG_C2S_FriendFind() {
            XLua.__XLua_Gen_Delegate0 gen_to_be_invoked = _c__Hotfix0_ctor;
            if (gen_to_be_invoked != null) {
                gen_to_be_invoked(this);
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 gen_to_be_invoked = _c__Hotfix1_IExtension_GetExtensionObject;
            return (gen_to_be_invoked != null) ? gen_to_be_invoked(this, createIfMissing) : Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Null until the serializer or other code asks for extension storage with createIfMissing
        /// set.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Each optional member has six hook slots: getter, setter, Specified getter and setter,
        /// ShouldSerialize and Reset. Two more slots serve the constructor and the extension
        /// lookup.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strRoleID;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strRoleID;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_strRoleIDSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_strRoleIDSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializestrRoleID;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetstrRoleID;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strPlayerName;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strPlayerName;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_strPlayerNameSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_strPlayerNameSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializestrPlayerName;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetstrPlayerName;
        private static XLua.__XLua_Gen_Delegate1815 _c__Hotfix1_IExtension_GetExtensionObject;
    }

    /// <summary>
    /// Client request naming one enemy by role ID in required field 1.
    /// </summary>
    [ProtoContract(Name="MSG_C2S_EnemyTrack"), Serializable]
    public class MSG_C2S_EnemyTrack : IExtensible
    {
        private string _strRoleID;
        [ProtoMember(1, IsRequired=true, DataFormat=DataFormat.Default, Name="strRoleID")]
        public string strRoleID {
            get {
                XLua.__XLua_Gen_Delegate25 gen_to_be_invoked = __Hotfix0_get_strRoleID;
                // The raw field is returned without substitution, so an instance built but never
                // assigned still holds null here.
                return ((gen_to_be_invoked == null) ? _strRoleID : gen_to_be_invoked(this));
            }
            set {
                XLua.__XLua_Gen_Delegate5 gen_to_be_invoked = __Hotfix0_set_strRoleID;
                if (gen_to_be_invoked != null) {
                    gen_to_be_invoked(this, value);
                }
                else {
                    _strRoleID = value;
                }
            }
        }

        /// <summary>
        /// The constructor sets nothing itself, so strRoleID starts as null unless the hook assigns
        /// it.
        /// </summary>
        public MSG_C2S_EnemyTrack() {
            XLua.__XLua_Gen_Delegate0 gen_to_be_invoked = _c__Hotfix0_ctor;
            if (gen_to_be_invoked != null) {
                gen_to_be_invoked(this);
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            XLua.__XLua_Gen_Delegate1815 gen_to_be_invoked = _c__Hotfix1_IExtension_GetExtensionObject;
            // Same lookup as in the other messages: a hook takes precedence, and otherwise the
            // store lives in this instance's extensionObject.
            return ((gen_to_be_invoked != null) ? gen_to_be_invoked(this, createIfMissing) : Extensible.GetExtensionObject(ref extensionObject, createIfMissing));
        }

        private IExtension extensionObject;
        /// <summary>
        /// As in the other classes, these static slots are shared by every MSG_C2S_EnemyTrack
        /// instance, and a null slot keeps the default field behaviour.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strRoleID;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strRoleID;
        private static XLua.__XLua_Gen_Delegate1815 _c__Hotfix1_IExtension_GetExtensionObject;
    }
    
}
