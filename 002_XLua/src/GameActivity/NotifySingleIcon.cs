/*
 * Wraps a single IconPic as protobuf-net field 1, marked required in the contract. Unlike the
 * optional fields elsewhere, it has no Specified or ShouldSerialize companion, and the property is
 * a plain reference that stays null until assigned.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace GameActivity
{
    [Serializable, ProtoContract(Name = @"NotifySingleIcon")]
    public class NotifySingleIcon : IExtensible
    {
        private IconPic _Freshicon;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"Freshicon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public IconPic Freshicon
        {
            get { return _Freshicon; }
            set { _Freshicon = value; }
        }

        IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
