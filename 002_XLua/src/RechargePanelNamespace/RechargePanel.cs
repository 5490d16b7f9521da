/*
 * Defines protobuf-net message contracts, also marked Serializable, for a list of MoneyInfo
 * entries and for a list of NotifyYueKa entries. RechargePanel and NotifyYuekaInfo each own one
 * list, created in the constructor and exposed without a setter, so deserialization fills the
 * existing list in place. MoneyInfo carries five optional fields. Each field has nullable backing
 * storage, so "unset" is kept apart from 0 or an empty string. Paired Specified, ShouldSerialize
 * and Reset members let serializers write only the fields that were set. Every class keeps an
 * extension object for fields the contract does not declare.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;

// Product properties
namespace RechargePanelNamespace
{
	#region Define a RechargePanel


	[global::ProtoBuf.ProtoContract(Name = @"RechargePanel")]
	[Serializable]
  public class RechargePanel : global::ProtoBuf.IExtensible
	{
		public RechargePanel() {
			// Created here so listDisplayInfo is never null, even when a message arrives with no
			// entries.
			this._listDisplayInfo = new List<MoneyInfo>();
		}
		
		private readonly List<MoneyInfo> _listDisplayInfo;
		/// <summary>
		/// Field number 1 is what identifies this list on the wire; changing it breaks reading of
		/// already encoded messages, while the Name only affects naming.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name = @"listDisplayInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<MoneyInfo> listDisplayInfo
		{
			get { return _listDisplayInfo; }
		}
		/// <summary>
		/// Starts null; GetExtensionObject creates it only when createIfMissing is true, so
		/// messages without unknown fields carry no extra object.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion

  [global::ProtoBuf.ProtoContract(Name = @"NotifyYuekaInfo")]
	[Serializable]
  public class NotifyYuekaInfo : global::ProtoBuf.IExtensible
	{
		public NotifyYuekaInfo() {
			// Same reason as in RechargePanel: listYuKa is never null and is filled in place.
			this._listYuKa = new List<NotifyYueKa>();
		}
		
		private readonly List<NotifyYueKa> _listYuKa;
		[global::ProtoBuf.ProtoMember(1, Name = @"listYuKa", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<NotifyYueKa> listYuKa
		{
			get { return _listYuKa; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

  [global::ProtoBuf.ProtoContract(Name = @"MoneyInfo")]
	[Serializable]
  public class MoneyInfo : global::ProtoBuf.IExtensible
	{
		public MoneyInfo() {}
		
		/// <summary>
		/// Null means nMoney was never set or received; the getter then reports 0, so check
		/// nMoneySpecified to tell an explicit 0 from an absent value.
		/// </summary>
		private int? _nMoney;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nMoney
		{
			get { return _nMoney ?? default(int); }
			set { _nMoney = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nMoneySpecified
		{
			get { return _nMoney != null; }
			// Acts only when the flag would change. Setting true on an unset field stores the
			// current getter value, 0, so 0 becomes explicit. Setting false clears the field to
			// null. Setting true on a field that is already set keeps its value.
			set { if (value == (_nMoney == null)) _nMoney = value ? this.nMoney : (int?)null; }
		}
		/// <summary>
		/// Serializers call this to skip the field, so an unset nMoney is not written at all, while
		/// an explicit 0 is.
		/// </summary>
		private bool ShouldSerializenMoney() { return nMoneySpecified; }
		private void ResetnMoney() { nMoneySpecified = false; }
		
		private int? _nAdd;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nAdd
		{
			get { return _nAdd ?? default(int); }
			set { _nAdd = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nAddSpecified
		{
			get { return _nAdd != null; }
			set { if (value == (_nAdd == null)) _nAdd = value ? this.nAdd : (int?)null; }
		}
		private bool ShouldSerializenAdd() { return nAddSpecified; }
		private void ResetnAdd() { nAddSpecified = false; }
		
		private string _strPic;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"strPic", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strPic
		{
			// Unset reads as "" rather than null, so callers need no null check; strPicSpecified
			// still tells the two apart.
			get { return _strPic ?? ""; }
			set { _strPic = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool strPicSpecified
		{
			get { return _strPic != null; }
			// Same rule as nMoneySpecified, except that switching it on stores "".
			set { if (value == (_strPic == null)) _strPic = value ? this.strPic : null; }
		}
		private bool ShouldSerializestrPic() { return strPicSpecified; }
		private void ResetstrPic() { strPicSpecified = false; }
		
		private int? _nFirstFlag;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nFirstFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nFirstFlag
		{
			get { return _nFirstFlag ?? default(int); }
			set { _nFirstFlag = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nFirstFlagSpecified
		{
			get { return _nFirstFlag != null; }
			set { if (value == (_nFirstFlag == null)) _nFirstFlag = value ? this.nFirstFlag : (int?)null; }
		}
		private bool ShouldSerializenFirstFlag() { return nFirstFlagSpecified; }
		private void ResetnFirstFlag() { nFirstFlagSpecified = false; }
		
		private int? _nID;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			set { if (value == (_nID == null)) _nID = value ? this.nID : (int?)null; }
		}
		private bool ShouldSerializenID() { return nIDSpecified; }
		private void ResetnID() { nIDSpecified = false; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
