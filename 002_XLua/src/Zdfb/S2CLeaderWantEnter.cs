/*
 * Protobuf-net contract with three required fields, two strings and an int, and four optional
 * ones. Each optional field keeps a nullable backing value and a getter that returns a fallback
 * when the field is absent. Its Specified property reports and toggles presence, and private
 * ShouldSerialize and Reset methods let protobuf-net write the field only when present. Reading a
 * getter alone therefore cannot tell an absent field from an empty string, false or 0.
 */
namespace Zdfb
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="S2CLeaderWantEnter")]
    public class S2CLeaderWantEnter : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unlike the optional strings below, this getter has no fallback, so an unset name reads
        /// as null.
        /// </summary>
        private string _strLeaderName;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="strLeaderName", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string strLeaderName
        {
            get { return this._strLeaderName; }
            set { this._strLeaderName = value; }
        }

        private string _strCopyName;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="strCopyName", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string strCopyName
        {
            get { return this._strCopyName; }
            set { this._strCopyName = value; }
        }

        private int _nLeftTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="nLeftTime", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLeftTime
        {
            get { return this._nLeftTime; }
            set { this._nLeftTime = value; }
        }

        private string _strFreeNum;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="strFreeNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strFreeNum
        {
            // Assigning null through the setter clears presence, so strFreeNumSpecified turns
            // false and field 4 is skipped on write. Assigning "" keeps the field present and
            // writes it empty.
            get { return _strFreeNum ?? ""; }
            set { _strFreeNum = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strFreeNumSpecified
        {
            get { return _strFreeNum != null; }
            set
            {
                // Example: on a fresh object, setting strFreeNumSpecified true stores "", so field
                // 4 is then written as an empty string. Setting it false afterwards puts null
                // back.
                if (value == (_strFreeNum == null))
                    _strFreeNum = value ? this.strFreeNum : (string)null;
            }
        }
        private bool ShouldSerializestrFreeNum() { return strFreeNumSpecified; }
        private void ResetstrFreeNum() { strFreeNumSpecified = false; }

        private string _strHelpNum;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="strHelpNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strHelpNum
        {
            // Works the same as strFreeNum: absent reads as "", and strHelpNumSpecified tells
            // absent from empty.
            get { return _strHelpNum ?? ""; }
            set { _strHelpNum = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strHelpNumSpecified
        {
            get { return _strHelpNum != null; }
            set
            {
                if (value == (_strHelpNum == null))
                    _strHelpNum = value ? this.strHelpNum : (string)null;
            }
        }
        private bool ShouldSerializestrHelpNum() { return strHelpNumSpecified; }
        private void ResetstrHelpNum() { strHelpNumSpecified = false; }

        private bool? _bCanBuy;
        /// <summary>
        /// A bool with the default format goes on the wire as a varint of 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="bCanBuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bCanBuy
        {
            // An absent field reads as false, just like a false that was sent, so check
            // bCanBuySpecified to tell them apart.
            get { return _bCanBuy ?? default(bool); }
            set { _bCanBuy = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bCanBuySpecified
        {
            get { return _bCanBuy != null; }
            set
            {
                // Setting true when absent stores false explicitly, so false is then written.
                // Setting false when present discards the value.
                if (value == (_bCanBuy == null))
                    _bCanBuy = value ? this.bCanBuy : (bool?)null;
            }
        }
        private bool ShouldSerializebCanBuy() { return bCanBuySpecified; }
        private void ResetbCanBuy() { bCanBuySpecified = false; }

        private int? _nPrice;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="nPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPrice
        {
            // Assigning any value, 0 included, marks the price present, so an explicit 0 is sent,
            // unlike a price left untouched.
            get { return _nPrice ?? default(int); }
            set { _nPrice = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPriceSpecified
        {
            get { return _nPrice != null; }
            set
            {
                if (value == (_nPrice == null))
                    _nPrice = value ? this.nPrice : (int?)null;
            }
        }
        private bool ShouldSerializenPrice() { return nPriceSpecified; }
        private void ResetnPrice() { nPriceSpecified = false; }

        /// <summary>
        /// Fields whose numbers this class does not map are kept here through a read and a
        /// re-write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
