/*
 * Defines a protobuf-net message pairing a repeated list of NotifyGoodCount entries (tag 1) with
 * two optional integers, nActType (tag 2) and nMoneyType (tag 3). The integers use nullable
 * backing fields so presence survives a round trip: an unset value reads 0 and is not written,
 * while an explicit 0 is.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace GameActivity
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopItemPanel")]
	public class ShopItemPanel : global::ProtoBuf.IExtensible
	{
		public ShopItemPanel() {}
		/// <summary>
		/// Has no setter, so deserialized entries are added to this existing list; merging into an
		/// instance that already holds items leaves the old ones in place.
		/// </summary>
		private readonly global::System.Collections.Generic.List<NotifyGoodCount> _goodList = new global::System.Collections.Generic.List<NotifyGoodCount>();
		[global::ProtoBuf.ProtoMember(1, Name = @"goodList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<NotifyGoodCount> goodList
		{
			get { return _goodList; }
		}

		private int? _nActType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nActType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nActType
		{
			get { return _nActType ?? default(int); }
			set { _nActType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nActTypeSpecified
		{
			get { return _nActType != null; }
			// For example, nActTypeSpecified = true on an unset field stores 0 so the field is
			// then written; false on a set field drops the value.
			set { if (value == (_nActType == null)) _nActType = value ? this.nActType : (int?)null; }
		}
		private bool ShouldSerializenActType() { return nActTypeSpecified; }
		private void ResetnActType() { nActTypeSpecified = false; }

		private int? _nMoneyType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nMoneyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nMoneyType
		{
			get { return _nMoneyType ?? default(int); }
			set { _nMoneyType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nMoneyTypeSpecified
		{
			get { return _nMoneyType != null; }
			set { if (value == (_nMoneyType == null)) _nMoneyType = value ? this.nMoneyType : (int?)null; }
		}
		private bool ShouldSerializenMoneyType() { return nMoneyTypeSpecified; }
		private void ResetnMoneyType() { nMoneyTypeSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
