/*
 * Protobuf-net message contracts for equipment level-up, fusion and hardening data. Each class
 * maps properties to numbered wire fields through ProtoMember, and the field number, not the
 * property name, identifies a value on the wire. Renumbering a field therefore breaks
 * compatibility with any peer that uses the same schema. Every class implements IExtensible with a
 * lazily created extension object that holds fields the contract does not declare, so those fields
 * survive a read-then-write round trip. HardenDataNode is only used here as the element type of
 * S_C_AllHardenData.hardenList.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace EquipSystem
{
    [Serializable, ProtoContract(Name = @"C_S_EquipUpLevel")]
    public class C_S_EquipUpLevel : IExtensible
    {
        private int _nEqpPos;
        /// <summary>
        /// IsRequired = true makes the serializer write this field even when it is 0, so a zero
        /// position is sent explicitly instead of being omitted. TwosComplement encodes the value
        /// as a plain varint: small non-negative values stay compact, but any negative int takes
        /// ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"nEqpPos", DataFormat = DataFormat.TwosComplement)]
        public int nEqpPos
        {
            get { return _nEqpPos; }
            set { _nEqpPos = value; }
        }

        private int _nOneKey;
        [ProtoMember(2, IsRequired = true, Name = @"nOneKey", DataFormat = DataFormat.TwosComplement)]
        public int nOneKey
        {
            get { return _nOneKey; }
            set { _nOneKey = value; }
        }

        /// <summary>
        /// Stays null until it is requested with createIfMissing true, or until the deserializer
        /// meets a field this contract does not declare and stores it here.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Extensible.GetExtensionObject creates the store through the ref field when
            // createIfMissing is true; otherwise it returns whatever is already there, which may
            // be null.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"S_C_EquipUpLevelResult")]
    public class S_C_EquipUpLevelResult : IExtensible
    {
        private int _nResult;
        [ProtoMember(1, IsRequired = true, Name = @"nResult", DataFormat = DataFormat.TwosComplement)]
        public int nResult
        {
            get { return _nResult; }
            set { _nResult = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"C_S_ReqEquipFusion")]
    public class C_S_ReqEquipFusion : IExtensible
    {
        private int _nMainEqpPos;
        [ProtoMember(1, IsRequired = true, Name = @"nMainEqpPos", DataFormat = DataFormat.TwosComplement)]
        public int nMainEqpPos
        {
            get { return _nMainEqpPos; }
            set { _nMainEqpPos = value; }
        }

        /// <summary>
        /// The list is readonly and has only a getter, so the deserializer adds decoded values to
        /// this existing list and callers fill it with Add. It is not marked packed, so each
        /// element is written with its own tag 2. An empty list writes nothing, and a reader sees
        /// no helper positions.
        /// </summary>
        private readonly List<int> _nAssistiveEqpPos = new List<int>();
        [ProtoMember(2, Name = @"nAssistiveEqpPos", DataFormat = DataFormat.TwosComplement)]
        public List<int> nAssistiveEqpPos
        {
            get { return _nAssistiveEqpPos; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"S_C_EquipFusionResult")]
    public class S_C_EquipFusionResult : IExtensible
    {
        private int _nResult;
        [ProtoMember(1, IsRequired = true, Name = @"nResult", DataFormat = DataFormat.TwosComplement)]
        public int nResult
        {
            get { return _nResult; }
            set { _nResult = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Element type of S_C_AllHardenData.hardenList. All three fields are required, so every node
    /// on the wire carries position, level and progress, including zeros.
    /// </summary>
    [Serializable, ProtoContract(Name = @"HardenDataNode")]
    public class HardenDataNode : IExtensible
    {
        private int _nPos;
        [ProtoMember(1, IsRequired = true, Name = @"nPos", DataFormat = DataFormat.TwosComplement)]
        public int nPos
        {
            get { return _nPos; }
            set { _nPos = value; }
        }

        private int _nLevel;
        [ProtoMember(2, IsRequired = true, Name = @"nLevel", DataFormat = DataFormat.TwosComplement)]
        public int nLevel
        {
            get { return _nLevel; }
            set { _nLevel = value; }
        }

        private int _nProgress;
        [ProtoMember(3, IsRequired = true, Name = @"nProgress", DataFormat = DataFormat.TwosComplement)]
        public int nProgress
        {
            get { return _nProgress; }
            set { _nProgress = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"S_C_AllHardenData")]
    public class S_C_AllHardenData : IExtensible
    {
        private int _nTargetUIID;
        /// <summary>
        /// Required like the other ints, so a target id of 0 is still written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"nTargetUIID", DataFormat = DataFormat.TwosComplement)]
        public int nTargetUIID
        {
            get { return _nTargetUIID; }
            set { _nTargetUIID = value; }
        }

        private readonly List<HardenDataNode> _hardenList = new List<HardenDataNode>();
        /// <summary>
        /// DataFormat.Default writes each HardenDataNode as a length-prefixed nested message under
        /// tag 2, and the list order is kept on the wire. Because the list is get-only, decoding
        /// into an instance that already holds nodes adds the new nodes after them.
        /// </summary>
        [ProtoMember(2, Name = @"hardenList", DataFormat = DataFormat.Default)]
        public List<HardenDataNode> hardenList
        {
            get { return _hardenList; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
