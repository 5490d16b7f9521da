/*
 * Carries a list of IconPic entries as protobuf-net repeated field 1. The list is created in the
 * constructor and exposed without a setter, so deserialization fills that one instance, while
 * undeclared fields are kept in an extension object.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace GameActivity
{
    [Serializable, ProtoContract(Name = @"NotifyIconPic")]
    public class NotifyIconPic : IExtensible
    {
        public NotifyIconPic()
        {
            this._iconList = new List<IconPic>();
        }

        private readonly List<IconPic> _iconList;
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"iconList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<IconPic> iconList
        {
            get { return _iconList; }
        }

        IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
