/*
 * Defines the protobuf-net message s_c_flyUpRoad_cd, a server-to-client message holding a single
 * required int cd. The value is written even when it is zero.
 */
using System;
using ProtoBuf;
using XLua;

namespace Misc
{
    [XLua.Hotfix]
    [Serializable][ProtoContract(Name = "s_c_flyUpRoad_cd")]
    public class s_c_flyUpRoad_cd : IExtensible
    {
        public s_c_flyUpRoad_cd() { }

        private int _cd;

        /// <summary>
        /// Uses the same tag and encoding as cd in s_c_flyUpRoad_data, but there it is tag 3 rather
        /// than tag 1.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "cd", DataFormat = DataFormat.TwosComplement)]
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

        #region Net_Utils
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
