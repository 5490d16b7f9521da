/*
 * Defines the protobuf-net message s_c_flyUpRoad_data, sent from server to client. It holds three
 * required ints, state, tp and cd, at tags 1 to 3, followed by a repeated int list, finishList, at
 * tag 4. The scalar fields are always written, while the list contributes nothing when it is
 * empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;

namespace Misc
{
    [XLua.Hotfix]
    [Serializable][ProtoContract(Name = "s_c_flyUpRoad_data")]
    public class s_c_flyUpRoad_data : IExtensible
    {
        public s_c_flyUpRoad_data() { }

        private int _state;

        [ProtoMember(1, IsRequired = true, Name = "state", DataFormat = DataFormat.TwosComplement)]
        public int state
        {
            get
            {
                return _state;
            }

            set
            {
                _state = value;
            }
        }

        private int _tp;

        [ProtoMember(2, IsRequired = true, Name = "tp", DataFormat = DataFormat.TwosComplement)]
        public int tp
        {
            get
            {
                return _tp;
            }

            set
            {
                _tp = value;
            }
        }

        private int _cd;

        [ProtoMember(3, IsRequired = true, Name = "cd", DataFormat = DataFormat.TwosComplement)]
        public int cd
        {
            get
            {
                return _cd;
            }

            set
            {
                _cd = value;
            }
        }

        /// <summary>
        /// Readonly and never null, the list is filled by deserialization appending into this
        /// instance. Without IsPacked, each element is written as its own tag-4 varint. For
        /// example, three items produce three separate tag-value pairs.
        /// </summary>
        private readonly List<int> _finishList = new List<int>();

        [ProtoMember(4, Name = "finishList", DataFormat = DataFormat.TwosComplement)]
        public List<int> finishList
        {
            get { return _finishList; }
        }

        #region Net_Utils
        private IExtension extensionObject;

        /// <summary>
        /// Lets unrecognised tags survive a decode and re-encode, creating their store only when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
