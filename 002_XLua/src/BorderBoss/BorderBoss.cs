/*
 * Declares protobuf-net contracts for border boss messages: a record for each boss, a message
 * carrying a repeated list of those records, and a message carrying a single boss ID. ProtoMember
 * attributes map each property to a fixed field number, so those numbers define the wire layout
 * and must match the peer's definitions. Required int fields are written on every serialization.
 * Optional fields keep a nullable or null backing field, and its null state decides, through the
 * matching Specified property and ShouldSerialize method, whether the field is written at all.
 * Each class keeps an extension object for fields protobuf-net does not recognise.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

namespace BorderBoss
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sBorderBossInfo")]
    public class sBorderBossInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field 1 is required, so it is written even when it is 0. TwosComplement writes it as a
        /// plain varint, so a negative value takes ten bytes on the wire.
        /// </summary>
        private int _nId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nId
        {
            get { return _nId; }
            set { _nId = value; }
        }
        private int _nBorderBossID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nBorderBossID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBorderBossID
        {
            get { return _nBorderBossID; }
            set { _nBorderBossID = value; }
        }
        private int _nState;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }
        /// <summary>
        /// Null here means field 4 is unset, which is different from an empty string that was
        /// explicitly assigned.
        /// </summary>
        private string _sKillCountryName;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sKillCountryName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sKillCountryName
        {
            // Returns an empty string instead of null when unset, so this getter cannot tell unset
            // from empty; sKillCountryNameSpecified can.
            get { return _sKillCountryName ?? ""; }
            set { _sKillCountryName = value; }
        }
        /// <summary>Gets or sets a value indicating whether this instance of [s kill country name specified].</summary>
        /// <value><c>true</c> if [s kill country name specified]; otherwise, <c>false</c>.</value>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sKillCountryNameSpecified
        {
            get { return _sKillCountryName != null; }
            set
            {
                // The condition holds only when the request changes the state: true while unset,
                // or false while set. Setting true stores the getter's empty-string result, so the
                // field becomes explicitly empty. Setting false nulls it. Asking for the current
                // state keeps the value, so setting true on a field holding "A" leaves "A".
                if (value == (_sKillCountryName == null))
                _sKillCountryName = value ? this.sKillCountryName : (string) null;
            }
        }

        /// <summary>
        /// These follow the ShouldSerialize/Reset naming pattern that protobuf-net finds by
        /// reflection, so field 4 is written only while a value is set, and a reset returns it to
        /// unset.
        /// </summary>
        private bool ShouldSerializesKillCountryName() => sKillCountryNameSpecified;
        private void ResetsKillCountryName() => sKillCountryNameSpecified = false;
        private string _sKillPlayerName;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"sKillPlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sKillPlayerName
        {
            get { return _sKillPlayerName ?? ""; }
            set { _sKillPlayerName = value; }
        }
        /// <summary>Gets or sets a value indicating whether this instance of [s kill player name specified].</summary>
        /// <value><c>true</c> if [s kill player name specified]; otherwise, <c>false</c>.</value>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool sKillPlayerNameSpecified
        {
            get { return _sKillPlayerName != null; }
            set
            {
                // Same toggle as the country name: turning it on while unset stores an explicit
                // empty string, and turning it off discards any assigned name.
                if (value == (_sKillPlayerName == null))
                _sKillPlayerName = value ? this.sKillPlayerName : (string) null;
            }
        }

        private bool ShouldSerializesKillPlayerName() => sKillPlayerNameSpecified;
        private void ResetsKillPlayerName() => sKillPlayerNameSpecified = false;
        /// <summary>
        /// The backing field is nullable so that field 6 can be absent, while the public property
        /// still exposes a plain int.
        /// </summary>
        private int? _sKillPlayerCountryId;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"sKillPlayerCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sKillPlayerCountryId
        {
            // An unset value reads as 0, exactly like an explicit 0; only
            // sKillPlayerCountryIdSpecified tells them apart.
            get { return _sKillPlayerCountryId ?? default(int); }
            set { _sKillPlayerCountryId = value; }
        }
        /// <summary>Gets or sets a value indicating whether this instance of [s kill player country identifier specified].</summary>
        /// <value>
        ///   <c>true</c> if [s kill player country identifier specified]; otherwise, <c>false</c>.</value>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool sKillPlayerCountryIdSpecified
        {
            get { return _sKillPlayerCountryId != null; }
            set
            {
                // Setting true while unset stores an explicit 0, so field 6 is then written as 0;
                // setting false drops whatever value was held.
                if (value == (_sKillPlayerCountryId == null))
                _sKillPlayerCountryId = value ? this.sKillPlayerCountryId : (int?) null;
            }
        }

        private bool ShouldSerializesKillPlayerCountryId() => sKillPlayerCountryIdSpecified;
        private void ResetsKillPlayerCountryId() => sKillPlayerCountryIdSpecified = false;
        /// <summary>
        /// Optional field 7, built the same way as field 6: a null backing value means the field is
        /// absent and reads as 0.
        /// </summary>
        private int? _nBuffId;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"nBuffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBuffId
        {
            get { return _nBuffId ?? default(int); }
            set { _nBuffId = value; }
        }
        /// <summary>Gets or sets a value indicating whether this instance of [n buff identifier specified].</summary>
        /// <value><c>true</c> if [n buff identifier specified]; otherwise, <c>false</c>.</value>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool nBuffIdSpecified
        {
            get { return _nBuffId != null; }
            set
            {
                // Setting true while unset fixes the value at 0 so that it gets serialized;
                // setting true again leaves an assigned ID such as 12 unchanged.
                if (value == (_nBuffId == null))
                _nBuffId = value ? this.nBuffId : (int?) null;
            }
        }

        private bool ShouldSerializenBuffId() => nBuffIdSpecified;
        private void ResetnBuffId() => nBuffIdSpecified = false;
        /// <summary>
        /// Optional field 8, with the same nullable, read-as-0 behaviour as fields 6 and 7.
        /// </summary>
        private int? _nGetBuffCountryId;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"nGetBuffCountryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGetBuffCountryId
        {
            get { return _nGetBuffCountryId ?? default(int); }
            set { _nGetBuffCountryId = value; }
        }
        /// <summary>Gets or sets a value indicating whether this instance of [n get buff country identifier specified].</summary>
        /// <value>
        ///   <c>true</c> if [n get buff country identifier specified]; otherwise, <c>false</c>.</value>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGetBuffCountryIdSpecified
        {
            get { return _nGetBuffCountryId != null; }
            set
            {
                if (value == (_nGetBuffCountryId == null))
                _nGetBuffCountryId = value ? this.nGetBuffCountryId : (int?) null;
            }
        }

        private bool ShouldSerializenGetBuffCountryId() => nGetBuffCountryIdSpecified;
        private void ResetnGetBuffCountryId() => nGetBuffCountryIdSpecified = false;
        /// <summary>
        /// Holds unknown fields that protobuf-net keeps during deserialization. The helper creates
        /// it on demand when createIfMissing is true; otherwise it can stay null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S2C_Notify_BroderBossInfo")]
    public class Msg_S2C_Notify_BroderBossInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is readonly and created up front, so the property is never null and needs no
        /// setter. Deserialization adds each repeated field 1 element to this list, and an empty
        /// list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BorderBoss.sBorderBossInfo> _BroderBossInfo = new global::System.Collections.Generic.List<BorderBoss.sBorderBossInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"BroderBossInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BorderBoss.sBorderBossInfo> BroderBossInfo
        {
            get { return _BroderBossInfo; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds a single required boss ID in field 1, so every message of this type carries an ID,
    /// even when it is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_C2S_BorderBoss_Notify_EnterScene")]
    public class Msg_C2S_BorderBoss_Notify_EnterScene : global::ProtoBuf.IExtensible
    {
        private int _nBorderBossID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nBorderBossID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBorderBossID
        {
            get { return _nBorderBossID; }
            set { _nBorderBossID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
