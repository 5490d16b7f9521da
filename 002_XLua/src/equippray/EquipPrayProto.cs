/*
 * Declares four protobuf-net message contracts that share no state and reference no other types.
 * The first holds three required integers and the second a single required integer. The last two
 * are a reset pair: the first carries a position, a list of integers and a boolean, and the second
 * carries only a list of integers. Each class keeps fields it does not recognise in its own
 * extension object, so they survive a read and a rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace equippray
{
    [ProtoContract(Name = @"praysystem")]
    [Serializable]
    public class praysystem : IExtensible
    {
        private int _type;

        /// <summary>
        /// Field number 1, not the property name, identifies this value on the wire, so renumbering
        /// breaks messages already exchanged. IsRequired makes protobuf-net write the value even
        /// when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private int _successrate;

        [ProtoMember(2, IsRequired = true, Name = @"successrate", DataFormat = DataFormat.TwosComplement)]
        public int successrate
        {
            get { return _successrate; }
            set { _successrate = value; }
        }

        private int _level;

        [ProtoMember(3, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// Holds unknown fields read from the wire. It stays null until the runtime asks for it
        /// with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [ProtoContract(Name = @"praysystemresult")]
    [Serializable]
    public class praysystemresult : IExtensible
    {
        private int _useflag;

        [ProtoMember(1, IsRequired = true, Name = @"useflag", DataFormat = DataFormat.TwosComplement)]
        public int useflag
        {
            get { return _useflag; }
            set { _useflag = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [ProtoContract(Name = @"Msg_C2S_Pary_Reset")]
    [Serializable]
    public class Msg_C2S_Pary_Reset : IExtensible
    {
        private int _nPos;

        [ProtoMember(1, IsRequired = true, Name = @"nPos", DataFormat = DataFormat.TwosComplement)]
        public int nPos
        {
            get { return _nPos; }
            set { _nPos = value; }
        }

        /// <summary>
        /// The list is created once in the constructor and has no setter, so it is never null.
        /// Protobuf-net fills it by adding to it, so reading a second message into the same
        /// instance appends to the old values.
        /// </summary>
        private readonly List<int> _useflagList;

        [ProtoMember(2, Name = @"useflagList", DataFormat = DataFormat.TwosComplement)]
        public List<int> useflagList
        {
            get { return _useflagList; }
        }

        private bool _bDiamond;

        /// <summary>
        /// DataFormat.Default writes a bool as a varint 0 or 1. Because the field is required,
        /// false is still sent.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"bDiamond", DataFormat = DataFormat.Default)]
        public bool bDiamond
        {
            get { return _bDiamond; }
            set { _bDiamond = value; }
        }

        private IExtension extensionObject;

        public Msg_C2S_Pary_Reset()
        {
            _useflagList = new List<int>();
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [ProtoContract(Name = @"Msg_S2C_Pary_Reset")]
    [Serializable]
    public class Msg_S2C_Pary_Reset : IExtensible
    {
        private readonly List<int> _useflagList;

        [ProtoMember(1, Name = @"useflagList", DataFormat = DataFormat.TwosComplement)]
        public List<int> useflagList
        {
            get { return _useflagList; }
        }

        private IExtension extensionObject;

        public Msg_S2C_Pary_Reset()
        {
            _useflagList = new List<int>();
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
