/*
 * Declares three protobuf-net message contracts. Each one carries a single required integer as
 * field 1 and keeps any unrecognised fields in an extension object that is created only when
 * needed. The first two have exactly the same shape and differ only in contract name, so a
 * receiver must tell them apart by message type, not by payload.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
namespace GodSkill
{
    [Serializable, ProtoContract(Name=@"C2S_GodSkill_Appearance_Upgrade")]
    public class C2S_GodSkill_Appearance_Upgrade : IExtensible
    {
        private int _type;
        /// <summary>
        /// Field number 1 and the two's-complement varint encoding define this value on the wire,
        /// so renumbering it breaks decoding by the peer. A negative value is sign-extended and
        /// takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Gives protobuf-net the storage for unknown fields and allocates it only when
        /// createIfMissing is true, so fields from a newer schema survive a read-and-rewrite.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [Serializable, ProtoContract(Name=@"C2S_GodSkill_Appearance_Wear")]
    public class C2S_GodSkill_Appearance_Wear : IExtensible
    {
        private int _type;
        [ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [Serializable, ProtoContract(Name=@"Msg_S_C_GodSkill_Appearance_Type")]
    public class Msg_S_C_GodSkill_Appearance_Type : IExtensible
    {
        private int _appearType;
        [ProtoMember(1, IsRequired = true, Name=@"appearType", DataFormat = DataFormat.TwosComplement)]
        public int appearType
        {
            get { return _appearType; }
            set { _appearType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
