/*
 * Defines message contracts that protobuf-net maps to and from the wire by the field numbers in
 * each ProtoMember attribute, so those numbers, not property names or declaration order, fix the
 * encoding and must not be renumbered or reused. funcsystem mixes required ints, repeated ints and
 * four optional ints whose presence is tracked through nullable backing fields. SystemAttNtfy
 * carries a list of singleAttribe code/value pairs, and SysAvatar wraps one int. Every class keeps
 * an extension object so fields it does not declare survive a read followed by a write.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace funcsystem
{
    [Serializable, ProtoContract(Name = @"funcsystem")]
    public class funcsystem : IExtensible
    {
        /// <summary>
        /// Repeated fields are read-only and created with the object, so they are never null;
        /// protobuf-net fills them by adding to the existing list, so deserializing into an object
        /// that already holds items appends rather than replaces.
        /// </summary>
        private readonly List<int> _windowparam = new List<int>();
        private readonly List<int> _upgradeLvParam = new List<int>();
        /// <summary>
        /// TwosComplement writes each element as a plain varint, so a negative value costs ten
        /// bytes, and because the list is not marked packed each element carries its own tag.
        /// </summary>
        [ProtoMember(1, Name = @"windowparam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> windowparam { get { return _windowparam; } }

        private int _nOpenType;
        private int _nCrit;
        /// <summary>
        /// IsRequired makes protobuf-net write the field even when it holds 0, so the receiver
        /// always sees an explicit value.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"nOpenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nOpenType
        {
            get { return _nOpenType; }
            set { _nOpenType = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"nCrit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCrit
        {
            get { return _nCrit; }
            set { _nCrit = value; }
        }
        [ProtoMember(4, Name = @"upgradeLvParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> upgradeLvParam { get { return _upgradeLvParam; } }

        private int _nDressFashion;
        [ProtoMember(5, IsRequired = true, Name = @"nDressFashion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDressFashion
        {
            get { return _nDressFashion; }
            set { _nDressFashion = value; }
        }
        /// <summary>
        /// The nullable backing field records whether soulState was set: null means absent and the
        /// field is left off the wire, while any assigned value, including 0, is written.
        /// </summary>
        private int? _soulState;
        [ProtoMember(6, IsRequired = false, Name = @"soulState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int soulState
        {
            // An unset value reads as 0, so this getter alone cannot tell an absent field from an
            // explicit 0; check soulStateSpecified for that.
            get { return _soulState ?? default(int); }
            set { _soulState = value; }
        }
        /// <summary>
        /// XmlIgnore keeps the flag itself out of XML output and Browsable(false) hides it from
        /// property grids, while the Specified suffix still lets XmlSerializer treat it as the
        /// presence switch for soulState.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool soulStateSpecified
        {
            get { return _soulState != null; }
            // Acts only when the request differs from the current state: setting true on an unset
            // field stores the getter's fallback of 0, so the field is then written as 0; setting
            // false on a set field clears it to null; setting true when a value exists keeps that
            // value.
            set { if (value == (_soulState == null)) _soulState = value ? this.soulState : (int?)null; }
        }
        /// <summary>
        /// These two members are found by name pattern (protobuf-net and System.ComponentModel look
        /// for ShouldSerialize and Reset plus the property name), so the suffix must match the
        /// property name exactly.
        /// </summary>
        private bool ShouldSerializesoulState() { return soulStateSpecified; }
        private void ResetsoulState() { soulStateSpecified = false; }

        /// <summary>
        /// soulLevel, soulDiscountCD and soulDiscount repeat the soulState presence scheme with
        /// only the field number and name changed, and each name must stay in step with its
        /// Specified, ShouldSerialize and Reset members.
        /// </summary>
        private int? _soulLevel;
        [ProtoMember(7, IsRequired = false, Name = @"soulLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int soulLevel
        {
            get { return _soulLevel ?? default(int); }
            set { _soulLevel = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool soulLevelSpecified
        {
            get { return _soulLevel != null; }
            set { if (value == (_soulLevel == null)) _soulLevel = value ? this.soulLevel : (int?)null; }
        }
        private bool ShouldSerializesoulLevel() { return soulLevelSpecified; }
        private void ResetsoulLevel() { soulLevelSpecified = false; }

        private int? _soulDiscountCD;
        [ProtoMember(8, IsRequired = false, Name = @"soulDiscountCD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int soulDiscountCD
        {
            get { return _soulDiscountCD ?? default(int); }
            set { _soulDiscountCD = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool soulDiscountCDSpecified
        {
            get { return _soulDiscountCD != null; }
            set { if (value == (_soulDiscountCD == null)) _soulDiscountCD = value ? this.soulDiscountCD : (int?)null; }
        }
        private bool ShouldSerializesoulDiscountCD() { return soulDiscountCDSpecified; }
        private void ResetsoulDiscountCD() { soulDiscountCDSpecified = false; }

        private int? _soulDiscount;
        [ProtoMember(9, IsRequired = false, Name = @"soulDiscount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int soulDiscount
        {
            get { return _soulDiscount ?? default(int); }
            set { _soulDiscount = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool soulDiscountSpecified
        {
            get { return _soulDiscount != null; }
            set { if (value == (_soulDiscount == null)) _soulDiscount = value ? this.soulDiscount : (int?)null; }
        }
        private bool ShouldSerializesoulDiscount() { return soulDiscountSpecified; }
        private void ResetsoulDiscount() { soulDiscountSpecified = false; }

        /// <summary>
        /// Holds fields read from the wire that this class does not declare so they are written
        /// back out unchanged; it is created only when GetExtensionObject is called with
        /// createIfMissing true, and stays null otherwise.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"SystemAttNtfy")]
    public class SystemAttNtfy : IExtensible
    {
        private int _SystemID;
        /// <summary>
        /// CE is a long, so values beyond the int range fit; like the other TwosComplement fields
        /// it is encoded as a varint.
        /// </summary>
        private long _CE;
        private int _Size;
        private readonly List<singleAttribe> _SystemAttr = new List<singleAttribe>();
        [ProtoMember(1, IsRequired = true, Name = @"SystemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SystemID
        {
            get { return _SystemID; }
            set { _SystemID = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"CE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CE
        {
            get { return _CE; }
            set { _CE = value; }
        }
        /// <summary>
        /// Size is its own wire field, and nothing here keeps it equal to SystemAttr.Count, so
        /// whoever fills the message must set both.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"Size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Size
        {
            get { return _Size; }
            set { _Size = value; }
        }
        /// <summary>
        /// DataFormat.Default encodes each singleAttribe as a length-prefixed nested message, one
        /// entry per list element.
        /// </summary>
        [ProtoMember(4, Name = @"SystemAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<singleAttribe> SystemAttr { get { return _SystemAttr; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One code/value pair inside SystemAttNtfy.SystemAttr; both fields are required, so a pair
    /// whose code or value is 0 is still written in full.
    /// </summary>
    [Serializable, ProtoContract(Name = @"singleAttribe")]
    public class singleAttribe : IExtensible
    {
        private int _attribeCode;
        private long _attribeValue;
        [ProtoMember(1, IsRequired = true, Name = @"attribeCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attribeCode
        {
            get { return _attribeCode; }
            set { _attribeCode = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"attribeValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long attribeValue
        {
            get { return _attribeValue; }
            set { _attribeValue = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a single required int with no presence flag, unlike the optional fields of funcsystem,
    /// so an untouched nSysAvatar and an explicit 0 encode the same way.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SysAvatar")]
    public class SysAvatar : IExtensible
    {
        private int _nSysAvatar;
        [ProtoMember(1, IsRequired = true, Name = @"nSysAvatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSysAvatar
        {
            get { return _nSysAvatar; }
            set { _nSysAvatar = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
