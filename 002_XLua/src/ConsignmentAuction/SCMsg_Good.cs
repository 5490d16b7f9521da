/*
 * Defines protobuf-net message contracts for a consignment auction: one message carrying a list of
 * doubles and one describing a single good. SCMsg_Good gives each optional integer field four
 * parts: a nullable backing field, a Specified flag, and ShouldSerialize and Reset methods.
 * Together these write only the fields that were actually assigned. An unset field reads as 0,
 * except the current price, which reads as -1. Both classes keep wire fields they do not declare
 * in an extension object, so those fields can be written back out.
 */
using System;
using System.Collections.Generic;

namespace ConsignmentAuction
{
    /// <summary>
    /// Carries one repeated field, tag 1, holding doubles.
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract(Name = "SCMsg_Attentions")]
    public class SCMsg_Attentions : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created with the object and never replaced, because the property has no setter. The
        /// deserializer fills this same list, and callers must add to or clear it in place. An
        /// empty list writes nothing for tag 1.
        /// </summary>
        private readonly List<double> _aAttents = new List<double>();
        /// <summary>
        /// Holds fields the contract does not declare. It stays null until GetExtensionObject is
        /// asked to create it.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        public SCMsg_Attentions()
        {
        }

        [ProtoBuf.ProtoMember(1, Name = "aAttents", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public List<double> aAttents
        {
            get { return _aAttents; }
        }

        /// <summary>
        /// Explicit interface member used by protobuf-net. It returns the existing extension store.
        /// A new store is allocated only when createIfMissing is true; otherwise the result may be
        /// null.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Describes one auction good. Tag 1 is required; tags 2 to 11 are optional ints whose presence
    /// is tracked by their nullable backing fields.
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract(Name = "SCMsg_Good")]
    public class SCMsg_Good : ProtoBuf.IExtensible
    {
        /// <summary>
        /// A plain double rather than a nullable, because the contract marks tag 1 as required. It
        /// is always written, even when it is 0.
        /// </summary>
        private double _dConsignmentItemID;
        /// <summary>
        /// Null means the field was never set or was cleared, and that null is what keeps it off
        /// the wire.
        /// </summary>
        private int? _iItemTypeID;
        private int? _iZipNum;
        private int? _iReserverPrice;
        private int? _iCurrentPrice;
        private int? _iBuyoutPrice;
        private int? _iMyPrice;
        private int? _iState;
        private int? _iCountDown;
        private int? _iMyGoodFlag;
        private int? _iEqpStarNum;
        private ProtoBuf.IExtension extensionObject;

        public SCMsg_Good()
        {
        }

        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = "dConsignmentItemID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public double dConsignmentItemID
        {
            get { return _dConsignmentItemID; }
            set { _dConsignmentItemID = value; }
        }

        /// <summary>
        /// The getter hides absence by returning 0, so check iItemTypeIDSpecified to tell an unset
        /// field from an explicit 0. Any assignment, including 0, marks the field as present.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iItemTypeID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iItemTypeID
        {
            get { return _iItemTypeID.GetValueOrDefault(); }
            set { _iItemTypeID = value; }
        }

        /// <summary>
        /// XmlIgnore and Browsable(false) keep this flag out of XML output and property grids. It
        /// only mirrors whether the backing field holds a value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool iItemTypeIDSpecified
        {
            get { return _iItemTypeID.HasValue; }
            set
            {
                // Acts only when the requested state differs from the current one. Setting true on
                // an unset field stores the getter's default of 0, so the field becomes present
                // with value 0. Setting false on a set field clears it to null. The other two
                // cases leave the value unchanged.
                if (value == !_iItemTypeID.HasValue)
                    _iItemTypeID = value ? (int?)iItemTypeID : null;
            }
        }

        /// <summary>
        /// The serializer finds this method by name through reflection and uses it to skip absent
        /// fields, so private access is enough.
        /// </summary>
        private bool ShouldSerializeiItemTypeID() { return iItemTypeIDSpecified; }
        /// <summary>
        /// Follows the component-model Reset convention. It clears the field to absent rather than
        /// setting it to 0.
        /// </summary>
        private void ResetiItemTypeID() { iItemTypeIDSpecified = false; }

        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = "iZipNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iZipNum
        {
            get { return _iZipNum.GetValueOrDefault(); }
            set { _iZipNum = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool iZipNumSpecified
        {
            get { return _iZipNum.HasValue; }
            set
            {
                if (value == !_iZipNum.HasValue)
                    _iZipNum = value ? (int?)iZipNum : null;
            }
        }

        private bool ShouldSerializeiZipNum() { return iZipNumSpecified; }
        private void ResetiZipNum() { iZipNumSpecified = false; }

        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = "iReserverPrice", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iReserverPrice
        {
            get { return _iReserverPrice.GetValueOrDefault(); }
            set { _iReserverPrice = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool iReserverPriceSpecified
        {
            get { return _iReserverPrice.HasValue; }
            set
            {
                if (value == !_iReserverPrice.HasValue)
                    _iReserverPrice = value ? (int?)iReserverPrice : null;
            }
        }

        private bool ShouldSerializeiReserverPrice() { return iReserverPriceSpecified; }
        private void ResetiReserverPrice() { iReserverPriceSpecified = false; }

        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = "iCurrentPrice", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iCurrentPrice
        {
            // Unlike the other optional fields, an unset current price reads as -1 instead of 0.
            get { return _iCurrentPrice ?? -1; }
            set { _iCurrentPrice = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool iCurrentPriceSpecified
        {
            get { return _iCurrentPrice.HasValue; }
            set
            {
                // Because the getter defaults to -1, marking an unset price as specified stores
                // -1. For example, setting iCurrentPriceSpecified to true on a fresh object makes
                // iCurrentPrice serialize as -1, not 0.
                if (value == !_iCurrentPrice.HasValue)
                    _iCurrentPrice = value ? (int?)iCurrentPrice : null;
            }
        }

        private bool ShouldSerializeiCurrentPrice() { return iCurrentPriceSpecified; }
        private void ResetiCurrentPrice() { iCurrentPriceSpecified = false; }

        [ProtoBuf.ProtoMember(6, IsRequired = false, Name = "iBuyoutPrice", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iBuyoutPrice
        {
            // Same pattern as the other optional fields: the getter returns 0 when unset, and any
            // assignment marks the field present.
            get { return _iBuyoutPrice.GetValueOrDefault(); }
            set { _iBuyoutPrice = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool iBuyoutPriceSpecified
        {
            get { return _iBuyoutPrice.HasValue; }
            set
            {
                if (value == !_iBuyoutPrice.HasValue)
                    _iBuyoutPrice = value ? (int?)iBuyoutPrice : null;
            }
        }

        private bool ShouldSerializeiBuyoutPrice() { return iBuyoutPriceSpecified; }
        private void ResetiBuyoutPrice() { iBuyoutPriceSpecified = false; }

        [ProtoBuf.ProtoMember(7, IsRequired = false, Name = "iMyPrice", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iMyPrice
        {
            get { return _iMyPrice.GetValueOrDefault(); }
            set { _iMyPrice = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool iMyPriceSpecified
        {
            get { return _iMyPrice.HasValue; }
            set
            {
                if (value == !_iMyPrice.HasValue)
                    _iMyPrice = value ? (int?)iMyPrice : null;
            }
        }

        private bool ShouldSerializeiMyPrice() { return iMyPriceSpecified; }
        private void ResetiMyPrice() { iMyPriceSpecified = false; }

        [ProtoBuf.ProtoMember(8, IsRequired = false, Name = "iState", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iState
        {
            // Reads 0 both when the state was never sent and when 0 was sent explicitly. Only
            // iStateSpecified tells these two cases apart.
            get { return _iState.GetValueOrDefault(); }
            set { _iState = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public bool iStateSpecified
        {
            get { return _iState.HasValue; }
            set
            {
                if (value == !_iState.HasValue)
                    _iState = value ? (int?)iState : null;
            }
        }

        private bool ShouldSerializeiState() { return iStateSpecified; }
        private void ResetiState() { iStateSpecified = false; }

        [ProtoBuf.ProtoMember(9, IsRequired = false, Name = "iCountDown", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iCountDown
        {
            // An unset countdown reads as 0, so code that treats 0 as "expired" cannot tell an
            // expired good from one whose countdown was never sent, unless it checks
            // iCountDownSpecified.
            get { return _iCountDown.GetValueOrDefault(); }
            set { _iCountDown = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool iCountDownSpecified
        {
            get { return _iCountDown.HasValue; }
            set
            {
                if (value == !_iCountDown.HasValue)
                    _iCountDown = value ? (int?)iCountDown : null;
            }
        }

        private bool ShouldSerializeiCountDown() { return iCountDownSpecified; }
        private void ResetiCountDown() { iCountDownSpecified = false; }

        [ProtoBuf.ProtoMember(10, IsRequired = false, Name = "iMyGoodFlag", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iMyGoodFlag
        {
            get { return _iMyGoodFlag.GetValueOrDefault(); }
            set { _iMyGoodFlag = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public bool iMyGoodFlagSpecified
        {
            get { return _iMyGoodFlag.HasValue; }
            set
            {
                if (value == !_iMyGoodFlag.HasValue)
                    _iMyGoodFlag = value ? (int?)iMyGoodFlag : null;
            }
        }

        private bool ShouldSerializeiMyGoodFlag() { return iMyGoodFlagSpecified; }
        private void ResetiMyGoodFlag() { iMyGoodFlagSpecified = false; }

        /// <summary>
        /// Highest declared tag. A new field must take a tag number not already used here, so that
        /// existing encoded data still decodes.
        /// </summary>
        [ProtoBuf.ProtoMember(11, IsRequired = false, Name = "iEqpStarNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iEqpStarNum
        {
            get { return _iEqpStarNum.GetValueOrDefault(); }
            set { _iEqpStarNum = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public bool iEqpStarNumSpecified
        {
            get { return _iEqpStarNum.HasValue; }
            set
            {
                // Same state-change rule as the other flags. Turning the flag on for an absent
                // field makes it present with value 0.
                if (value == !_iEqpStarNum.HasValue)
                    _iEqpStarNum = value ? (int?)iEqpStarNum : null;
            }
        }

        private bool ShouldSerializeiEqpStarNum() { return iEqpStarNumSpecified; }
        private void ResetiEqpStarNum() { iEqpStarNumSpecified = false; }

        /// <summary>
        /// Same lazy extension store as in SCMsg_Attentions, so unknown tags read into a good are
        /// kept and written back out on the next serialize.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
