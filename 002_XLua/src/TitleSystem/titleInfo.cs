using System;
using ProtoBuf;

namespace TitleSystem
{
    /// <summary>
    /// One title of the player: its id (a title table id), its state (a TitleState value) and its
    /// time (ostime, copied to TitleDate.t_ostime). Decoded alone by TitleLogic.UpdateUpTitleData,
    /// and the entries of titlestate. No file of the program gives the tag numbers, so the fields
    /// carry no ProtoMember and stay at their defaults after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"titleInfo")]
    public class titleInfo : IExtensible
    {
        public titleInfo() {}

        private int _id;
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _state;
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private int _ostime;
        public int ostime
        {
            get { return _ostime; }
            set { _ostime = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
