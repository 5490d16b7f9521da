/*
 * Protocol-buffer message types for a guild tree, read and written by protobuf-net. GuildtreeInfo
 * nests four optional sub-messages: three each carry one optional int, and Fertilize carries a
 * repeated int list. Each optional int is kept in a nullable field so an unset value can be told
 * apart from zero. Its Specified property and its ShouldSerialize and Reset methods let the
 * serializer and callers test and clear that presence. Every type keeps an extension object so
 * that fields it does not declare survive a read and rewrite.
 */
using System;
using XLua;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Guildtree
{
    [Serializable, ProtoContract(Name = @"GuildtreeInfo")]
    [Hotfix]
    public class GuildtreeInfo : IExtensible
    {
        /// <summary>
        /// Each sub-message stays null until it is assigned or read from input, and a null member
        /// is not written, so readers must null-check it before use.
        /// </summary>
        private Grow _mGrow;
        private WaterCountDown _mCountDown;
        private Fertilize _mFertilize;
        private Disinsection _mDisinsection;
        /// <summary>
        /// Holds wire fields whose numbers this type does not declare; GetExtensionObject creates
        /// it lazily.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Tag numbers 1 to 4 are the wire identity of these members, so renumbering breaks
        /// compatibility with data already encoded.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"mGrow", DataFormat = DataFormat.Default), DefaultValue(null)]
        public Grow mGrow
        {
            get { return _mGrow; }
            set { _mGrow = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"mCountDown", DataFormat = DataFormat.Default), DefaultValue(null)]
        public WaterCountDown mCountDown
        {
            get { return _mCountDown; }
            set { _mCountDown = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"mFertilize", DataFormat = DataFormat.Default), DefaultValue(null)]
        public Fertilize mFertilize
        {
            get { return _mFertilize; }
            set { _mFertilize = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"mDisinsection", DataFormat = DataFormat.Default), DefaultValue(null)]
        public Disinsection mDisinsection
        {
            get { return _mDisinsection; }
            set { _mDisinsection = value; }
        }
        /// <summary>
        /// Hands protobuf-net the extension store, creating it only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"Grow")]
    [Hotfix]
    public class Grow : IExtensible
    {
        /// <summary>
        /// Null means the field is absent, and any value, including 0, means it is present.
        /// </summary>
        private int? _grow;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"grow", DataFormat = DataFormat.TwosComplement)]
        public int grow
        {
            // An absent field reads as 0, so use growSpecified to tell absence from an explicit 0.
            get { return _grow ?? default(int); }
            set { _grow = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool growSpecified
        {
            get { return _grow != null; }
            set
            {
                // Acts only when the requested state differs from the current one. True on an
                // absent field stores 0, because this.grow reads back the default. False on a
                // present field clears it, and a matching request leaves the value untouched.
                if (value == (_grow == null))
                {
                    _grow = value ? this.grow : (int?)null;
                }
            }
        }
        /// <summary>
        /// Found by its name; protobuf-net writes grow only when this returns true.
        /// </summary>
        private bool ShouldSerializegrow()
        {
            return growSpecified;
        }
        /// <summary>
        /// Returns grow to the absent state.
        /// </summary>
        private void Resetgrow()
        {
            growSpecified = false;
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    [Serializable, ProtoContract(Name = @"WaterCountDown")]
    [Hotfix]
    public class WaterCountDown : IExtensible
    {
        /// <summary>
        /// Uses the same presence pattern as Grow: null means absent, and the getter turns absence
        /// into 0.
        /// </summary>
        private int? _water_countdown;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"water_countdown", DataFormat = DataFormat.TwosComplement)]
        public int water_countdown
        {
            get { return _water_countdown ?? default(int); }
            set { _water_countdown = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool water_countdownSpecified
        {
            get { return _water_countdown != null; }
            set
            {
                // Example: with the field set to 30, assigning false nulls it and the getter then
                // returns 0. Assigning true afterwards stores 0, not 30.
                if (value == (_water_countdown == null))
                {
                    _water_countdown = value ? this.water_countdown : (int?)null;
                }
            }
        }
        private bool ShouldSerializewater_countdown()
        {
            return water_countdownSpecified;
        }
        private void Resetwater_countdown()
        {
            water_countdownSpecified = false;
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    [Serializable, ProtoContract(Name = @"Fertilize")]
    [Hotfix]
    public class Fertilize : IExtensible
    {
        /// <summary>
        /// Readonly with no setter, so deserializing appends into this existing list. Reading into
        /// an object that already holds items adds to them rather than replacing them.
        /// </summary>
        private readonly List<int> _fertilize = new List<int>();
        private IExtension extensionObject;

        /// <summary>
        /// Repeated field without IsPacked, so each element is written as its own tagged varint,
        /// and an empty list writes nothing.
        /// </summary>
        [ProtoMember(1, Name = @"fertilize", DataFormat = DataFormat.TwosComplement)]
        public List<int> fertilize
        {
            get { return _fertilize; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    [Serializable, ProtoContract(Name = @"Disinsection")]
    [Hotfix]
    public class Disinsection : IExtensible
    {
        /// <summary>
        /// Tracks presence as Grow does; the Specified setter and Reset below follow the same
        /// rules.
        /// </summary>
        private int? _disinsection;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"disinsection", DataFormat = DataFormat.TwosComplement)]
        public int disinsection
        {
            get { return _disinsection ?? default(int); }
            set { _disinsection = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool disinsectionSpecified
        {
            get { return _disinsection != null; }
            set
            {
                if (value == (_disinsection == null))
                {
                    _disinsection = value ? this.disinsection : (int?)null;
                }
            }
        }
        private bool ShouldSerializedisinsection()
        {
            return disinsectionSpecified;
        }
        private void Resetdisinsection()
        {
            disinsectionSpecified = false;
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


}
