namespace Zdfb
{
    /// <summary>
    /// Client's reply to an invitation; the meaning of each nAnswer value is not defined here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C2SMemberAnswer")]
    public class C2SMemberAnswer : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required tag 1, so the value is always serialized, including 0.
        /// </summary>
        private int _nAnswer;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="nAnswer", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAnswer
        {
            get { return this._nAnswer; }
            set { this._nAnswer = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// nAnswer values the tip window's buttons send. Nothing gives the numbers, so members keep
        /// the order they are first met in.
        /// </summary>
        public enum ENUM_ANSWER
        {
            EAA_Refuse,
            EAA_Yes,
            EAA_Buy
        }
    }
}
