using System;
using ProtoBuf;

namespace Country
{
    /// <summary>
    /// Takes (tp 1) or releases (other tp) the microphone of a voice channel (Country message
    /// 162). No file of the program gives the tag numbers, so the fields carry no ProtoMember and
    /// are not written to the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"c_s_open_microphone")]
    public class c_s_open_microphone : IExtensible
    {
        public c_s_open_microphone() {}

        private int _channel;
        public int channel
        {
            get { return _channel; }
            set { _channel = value; }
        }
        private int _tp;
        public int tp
        {
            get { return _tp; }
            set { _tp = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
