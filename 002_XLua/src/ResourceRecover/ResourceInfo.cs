/*
 * Describes one recoverable resource entry: a required id and state, plus four optional prices
 * that may be absent from the message. Each optional price pairs a nullable backing field with
 * three members. An int property reads 0 when the price is unset. A Specified flag reports and
 * toggles presence. ShouldSerialize and Reset methods let the serializer and the component model
 * check or clear that presence. Presence and value are kept apart, so a price explicitly set to 0
 * is written, while an unset price is skipped.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace ResourceRecover
{
	[Serializable, ProtoContract(Name=@"ResourceInfo")]
	public class ResourceInfo : IExtensible
	{
		private int _nId;
		[ProtoMember(1, IsRequired = true, Name=@"nId", DataFormat = DataFormat.TwosComplement)]
		public int nId
		{
			get { return _nId; }
			set { _nId = value; }
		}
		private int _nState;
		[ProtoMember(2, IsRequired = true, Name=@"nState", DataFormat = DataFormat.TwosComplement)]
		public int nState
		{
			get { return _nState; }
			set { _nState = value; }
		}
		/// <summary>
		/// Null means the field was absent when read or was never set; any assignment through
		/// nSilverPrice, including 0, marks it present.
		/// </summary>
		private int? _nSilverPrice;
		[ProtoMember(3, IsRequired = false, Name=@"nSilverPrice", DataFormat = DataFormat.TwosComplement)]
		public int nSilverPrice
		{
			get { return _nSilverPrice ?? default(int); }
			set { _nSilverPrice = value; }
		}
		/// <summary>
		/// Hidden from property grids and from XML serialization, so only the price itself appears
		/// there.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public bool nSilverPriceSpecified
		{
			get { return _nSilverPrice != null; }
			// Acts only when the flag changes. Setting true on an unset price stores the getter's
			// current value, 0, and makes it present. Setting false on a set price clears it to
			// null. Setting the flag to its current value does nothing.
			set { if (value == (_nSilverPrice == null)) _nSilverPrice = value ? nSilverPrice : (int?)null; }
		}
		private bool ShouldSerializenSilverPrice() { return nSilverPriceSpecified; }
		private void ResetnSilverPrice() { nSilverPriceSpecified = false; }
		private int? _nGoldPrice;
		[ProtoMember(4, IsRequired = false, Name=@"nGoldPrice", DataFormat = DataFormat.TwosComplement)]
		public int nGoldPrice
		{
			get { return _nGoldPrice ?? default(int); }
			set { _nGoldPrice = value; }
		}
		[Browsable(false)]
		[XmlIgnore]
		public bool nGoldPriceSpecified
		{
			get { return _nGoldPrice != null; }
			set { if (value == (_nGoldPrice == null)) _nGoldPrice = value ? nGoldPrice : (int?)null; }
		}
		private bool ShouldSerializenGoldPrice() { return nGoldPriceSpecified; }
		private void ResetnGoldPrice() { nGoldPriceSpecified = false; }
		private int? _nTotalSilverPrice;
		[ProtoMember(5, IsRequired = false, Name=@"nTotalSilverPrice", DataFormat = DataFormat.TwosComplement)]
		public int nTotalSilverPrice
		{
			get { return _nTotalSilverPrice ?? default(int); }
			set { _nTotalSilverPrice = value; }
		}
		[Browsable(false)]
		[XmlIgnore]
		public bool nTotalSilverPriceSpecified
		{
			get { return _nTotalSilverPrice != null; }
			set { if (value == (_nTotalSilverPrice == null)) _nTotalSilverPrice = value ? nTotalSilverPrice : (int?)null; }
		}
		private bool ShouldSerializenTotalSilverPrice() { return nTotalSilverPriceSpecified; }
		private void ResetnTotalSilverPrice() { nTotalSilverPriceSpecified = false; }
		private int? _nTotalGoldPrice;
		[ProtoMember(6, IsRequired = false, Name=@"nTotalGoldPrice", DataFormat = DataFormat.TwosComplement)]
		public int nTotalGoldPrice
		{
			get { return _nTotalGoldPrice ?? default(int); }
			set { _nTotalGoldPrice = value; }
		}
		[Browsable(false)]
		[XmlIgnore]
		public bool nTotalGoldPriceSpecified
		{
			get { return _nTotalGoldPrice != null; }
			set { if (value == (_nTotalGoldPrice == null)) _nTotalGoldPrice = value ? nTotalGoldPrice : (int?)null; }
		}
		private bool ShouldSerializenTotalGoldPrice() { return nTotalGoldPriceSpecified; }
		private void ResetnTotalGoldPrice() { nTotalGoldPriceSpecified = false; }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		public ResourceInfo()
		{
		}
	}
}
