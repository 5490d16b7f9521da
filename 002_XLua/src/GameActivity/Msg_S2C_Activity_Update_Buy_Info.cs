/*
 * Carries a server-to-client protobuf-net message of seven optional integers, tags 1 to 7 in
 * declared order, from nID through nSingleMaxBuy. Every field follows one pattern: a nullable
 * backing store, a getter that yields 0 when unset, a Specified flag exposing presence, and
 * ShouldSerialize/Reset hooks that protobuf-net finds by name. Only fields that were assigned or
 * read from the wire are written back out. Fields with unknown tags are kept in the extension
 * object.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace GameActivity
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_S2C_Activity_Update_Buy_Info")]
	public class Msg_S2C_Activity_Update_Buy_Info : global::ProtoBuf.IExtensible
	{
		public Msg_S2C_Activity_Update_Buy_Info() {}
		
		/// <summary>
		/// Null means absent; any assignment through nID, even of 0, marks the field present.
		/// </summary>
		private int? _nID;
		/// <summary>
		/// TwosComplement writes a plain varint, so a negative value such as -1 takes ten bytes on
		/// the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nID
		{
			get { return _nID ?? default(int); }
			set { _nID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nIDSpecified
		{
			get { return _nID != null; }
			// Changes the field only when the flag flips: true on an unset field stores 0 (the
			// getter's default), false on a set field clears it back to null, and setting the
			// current state does nothing.
			set { if (value == (_nID == null)) _nID = value ? this.nID : (int?)null; }
		}
		/// <summary>
		/// protobuf-net looks this up by name; returning false keeps tag 1 out of the output.
		/// </summary>
		private bool ShouldSerializenID() { return nIDSpecified; }
		/// <summary>
		/// Clears presence rather than storing 0, so the field is omitted again when serialized.
		/// </summary>
		private void ResetnID() { nIDSpecified = false; }

		private int? _nItemID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nItemID
		{
			get { return _nItemID ?? default(int); }
			set { _nItemID = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nItemIDSpecified
		{
			get { return _nItemID != null; }
			set { if (value == (_nItemID == null)) _nItemID = value ? this.nItemID : (int?)null; }
		}
		private bool ShouldSerializenItemID() { return nItemIDSpecified; }
		private void ResetnItemID() { nItemIDSpecified = false; }

		/// <summary>
		/// Same presence pattern as nID; an unset price and a price of 0 read alike through nPrice,
		/// so check nPriceSpecified to tell them apart.
		/// </summary>
		private int? _nPrice;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nPrice
		{
			get { return _nPrice ?? default(int); }
			set { _nPrice = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nPriceSpecified
		{
			get { return _nPrice != null; }
			set { if (value == (_nPrice == null)) _nPrice = value ? this.nPrice : (int?)null; }
		}
		private bool ShouldSerializenPrice() { return nPriceSpecified; }
		private void ResetnPrice() { nPriceSpecified = false; }

		private int? _nOriPrice;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nOriPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nOriPrice
		{
			get { return _nOriPrice ?? default(int); }
			set { _nOriPrice = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nOriPriceSpecified
		{
			get { return _nOriPrice != null; }
			set { if (value == (_nOriPrice == null)) _nOriPrice = value ? this.nOriPrice : (int?)null; }
		}
		private bool ShouldSerializenOriPrice() { return nOriPriceSpecified; }
		private void ResetnOriPrice() { nOriPriceSpecified = false; }

		private int? _nLeftCount;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nLeftCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLeftCount
		{
			get { return _nLeftCount ?? default(int); }
			set { _nLeftCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nLeftCountSpecified
		{
			get { return _nLeftCount != null; }
			set { if (value == (_nLeftCount == null)) _nLeftCount = value ? this.nLeftCount : (int?)null; }
		}
		private bool ShouldSerializenLeftCount() { return nLeftCountSpecified; }
		private void ResetnLeftCount() { nLeftCountSpecified = false; }

		private int? _nBuyTimes;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nBuyTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nBuyTimes
		{
			get { return _nBuyTimes ?? default(int); }
			set { _nBuyTimes = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nBuyTimesSpecified
		{
			get { return _nBuyTimes != null; }
			set { if (value == (_nBuyTimes == null)) _nBuyTimes = value ? this.nBuyTimes : (int?)null; }
		}
		private bool ShouldSerializenBuyTimes() { return nBuyTimesSpecified; }
		private void ResetnBuyTimes() { nBuyTimesSpecified = false; }

		private int? _nSingleMaxBuy;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"nSingleMaxBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSingleMaxBuy
		{
			get { return _nSingleMaxBuy ?? default(int); }
			set { _nSingleMaxBuy = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nSingleMaxBuySpecified
		{
			get { return _nSingleMaxBuy != null; }
			set { if (value == (_nSingleMaxBuy == null)) _nSingleMaxBuy = value ? this.nSingleMaxBuy : (int?)null; }
		}
		private bool ShouldSerializenSingleMaxBuy() { return nSingleMaxBuySpecified; }
		private void ResetnSingleMaxBuy() { nSingleMaxBuySpecified = false; }

		/// <summary>
		/// Keeps fields whose tags this class does not declare, so a message that is read and
		/// written again carries them through; it is created only when createIfMissing asks for it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
