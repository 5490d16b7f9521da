using System;
using ProtoBuf;

namespace ChangeStronger
{
    /// <summary>
    /// One entry of the "become stronger" data: nType is the BecomeStrong_infoDB id it belongs to
    /// and nValue the player's power in it. No file of the program gives the tag numbers, so the
    /// fields carry no ProtoMember and stay at their defaults after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ChangeStrongerInfo")]
    public class ChangeStrongerInfo : IExtensible
    {
        public ChangeStrongerInfo() {}

        private int _nType;
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }
        private long _nValue;
        public long nValue
        {
            get { return _nValue; }
            set { _nValue = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
