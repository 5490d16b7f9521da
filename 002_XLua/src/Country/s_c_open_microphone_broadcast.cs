using System;
using ProtoBuf;

namespace Country
{
    /// <summary>
    /// Who took (tp 1) or released the microphone of a voice channel (2 guild, 9 nation), decoded
    /// by NationSystemPanelViewData.Update_GrabMicrophone. No file of the program gives the tag
    /// numbers, so the fields carry no ProtoMember.
    /// </summary>
    [Serializable, ProtoContract(Name = @"s_c_open_microphone_broadcast")]
    public class s_c_open_microphone_broadcast : IExtensible
    {
        public s_c_open_microphone_broadcast() {}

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
        private ulong _roleId;
        public ulong roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private string _name;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
