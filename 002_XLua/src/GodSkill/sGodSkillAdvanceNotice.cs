/*
 * Holds one advance-notice entry, an nKey and nState pair written as required varint integers in
 * fields 1 and 2. It is the element type of the list in Msg_S2C_God_Notify_AdvanceNotice.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
namespace GodSkill
{
    [Serializable, ProtoContract(Name=@"sGodSkillAdvanceNotice")]
    public class sGodSkillAdvanceNotice : IExtensible
    {
        private int _nKey;
        [ProtoMember(1, IsRequired = true, Name=@"nKey", DataFormat = DataFormat.TwosComplement)]
        public int nKey
        {
            get { return _nKey; }
            set { _nKey = value; }
        }
        /// <summary>
        /// The code gives nState no meaning or range. Any int, including negatives, round-trips
        /// unchanged.
        /// </summary>
        private int _nState;
        [ProtoMember(2, IsRequired = true, Name=@"nState", DataFormat = DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
