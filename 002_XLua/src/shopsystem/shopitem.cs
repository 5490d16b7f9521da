/*
 * Defines the protobuf-net contract describing one shop. It has a required shop id, optional reset
 * cost and remaining count, a repeated list of itemInfo entries and an optional nested shopInfo
 * message. The optional ints use the same nullable-plus-Specified pattern as the purchase request.
 * Unknown fields are kept in an extension object.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using XLua;
namespace shopsystem
{
	[XLua.Hotfix]
	[global::System.Serializable, ProtoContract(Name = @"shopitem")]
	public partial class  shopitem : IExtensible
	{
		public  shopitem() 
		{
			// The list property has no setter, so it must exist before deserialization.
			// protobuf-net appends each incoming itemInfo element to this instance.
			this._listInfo = new List<itemInfo>();
		}

        private int _shopid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shopid", DataFormat = DataFormat.ZigZag)]
		public int shopid {
            get {
                return _shopid;
            }
			set {
                _shopid = value;
            }
		}
		private int? _resetmoney;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"resetmoney", DataFormat = DataFormat.ZigZag)]
		public int resetmoney
		{
			get
            {
                return _resetmoney ?? default(int);
            }
			set
            {
                _resetmoney = value;
            }
		}
		/// <summary>
		/// Setting true on an absent field stores 0. Setting false drops the value so it is not
		/// serialized.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool resetmoneySpecified
		{
			get
            {
                return _resetmoney != null;
            }
			set
            {
                if (value == (_resetmoney == null))
                    _resetmoney = value ? this.resetmoney : (int?)null;
            }
		}
		private bool ShouldSerializeresetmoney() { return resetmoneySpecified; }
		private void Resetresetmoney() { resetmoneySpecified = false; }

		private int? _shoprestcount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shoprestcount", DataFormat = DataFormat.ZigZag)]
		public int shoprestcount
		{
			get
            {
                return _shoprestcount ?? default(int);
            }
			set
            {
                _shoprestcount = value;
            }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool shoprestcountSpecified
		{
			get
            {
                return _shoprestcount != null;
            }
			set
            {
                if (value == (_shoprestcount == null))
                    _shoprestcount = value ? this.shoprestcount : (int?)null;
            }
		}
		private bool ShouldSerializeshoprestcount() { return shoprestcountSpecified; }
		private void Resetshoprestcount() { shoprestcountSpecified = false; }

        private readonly List<itemInfo> _listInfo;
		/// <summary>
		/// A repeated field, so IsRequired does not apply. An empty list writes nothing, and
		/// reading a message with no elements leaves the list empty rather than null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"listInfo", DataFormat = DataFormat.Default)]
        public List<itemInfo> listInfo {
            get { return _listInfo; }
        }

        private shopInfo _shopinfo;
		/// <summary>
		/// A nested message where null means absent. DefaultValue(null) marks null as the value
		/// that is not written. A non-null instance is serialized as an embedded message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shopinfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public shopInfo shopinfo {
            get { return _shopinfo; }
            set { _shopinfo = value; }
        }

		private IExtension extensionObject;
		global::ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
