/*
 * Defines protobuf-net contracts for the first-recharge display. DisplayInfo holds an optional
 * money value, a list of FirstRechargeInfo entries and an optional text parameter. Each
 * FirstRechargeInfo holds an optional key, a list of AwardInfo entries and an optional button
 * value, and each AwardInfo holds an optional item and count. Every scalar is backed by a nullable
 * field in which null means absent: getters then return 0 or the empty string. The Specified,
 * ShouldSerialize and Reset members let serializers tell an absent value from one that was set
 * explicitly.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace FirstRecharge
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DisplayInfo")]
public class DisplayInfo : global::ProtoBuf.IExtensible
{
	public DisplayInfo()
	{}
	
	/// <summary>
	/// Null is the only record of absence. The public getter hides it, so code that must tell an
	/// unsent value from a sent 0 has to check nCurrMoneySpecified.
	/// </summary>
	private int? _nCurrMoney;
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nCurrMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int nCurrMoney
	{
	get { return _nCurrMoney ?? default(int); }
	// Any assignment, 0 included, makes the field present, so after nCurrMoney = 0 field 1 is
	// written.
	set { _nCurrMoney = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool nCurrMoneySpecified
	{
	  get { return _nCurrMoney != null; }
	  set 
	  {
		// Runs only when the request changes presence. Setting true over a null backing stores
		// this.nCurrMoney, which is then 0, so the value becomes a sent 0. Setting false over a
		// set backing clears it to null. Setting true when already present, or false when already
		// absent, leaves the stored value untouched.
		if (value == (_nCurrMoney == null)) _nCurrMoney = value ? this.nCurrMoney : (int?)null;
	  }
	 }
 	 /// <summary>
 	 /// protobuf-net finds ShouldSerialize and Reset methods by name to decide whether to write
 	 /// field 1 and how to clear it. Renaming either breaks that lookup.
 	 /// </summary>
 	 private bool ShouldSerializenCurrMoney() { return nCurrMoneySpecified; }
 	 private void ResetnCurrMoney() { nCurrMoneySpecified = false; }

	/// <summary>
	/// Readonly with no setter: reading adds FirstRechargeInfo entries to this instance in wire
	/// order, each as a nested field-2 record.
	/// </summary>
	private readonly global::System.Collections.Generic.List<FirstRecharge.FirstRechargeInfo> _listDisplay = new global::System.Collections.Generic.List<FirstRecharge.FirstRechargeInfo>();
	[global::ProtoBuf.ProtoMember(2, Name=@"listDisplay", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public global::System.Collections.Generic.List<FirstRecharge.FirstRechargeInfo> listDisplay
	{
		get { return _listDisplay; }
	}
  
	private string _ModelParam;
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ModelParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public string ModelParam
	{
	// An absent value and a sent empty string both read as ""; only ModelParamSpecified tells them
	// apart.
	get { return _ModelParam ?? ""; }
	// Assigning null clears presence, because the Specified getter checks only the backing field
	// for null.
	set { _ModelParam = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool ModelParamSpecified
	{
	  get { return _ModelParam != null; }
	  set 
	  {
		// Uses the same toggle as nCurrMoney: turning presence on from null stores "", the
		// getter's fallback, and turning it off stores null.
		if (value == (_ModelParam == null)) _ModelParam = value ? this.ModelParam : (string)null;
	  }
	 }
 	 private bool ShouldSerializeModelParam() { return ModelParamSpecified; }
 	 private void ResetModelParam() { ModelParamSpecified = false; }

	/// <summary>
	/// Keeps fields with undeclared tags so they survive a read-then-write.
	/// </summary>
	private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FirstRechargeInfo")]
public class FirstRechargeInfo : global::ProtoBuf.IExtensible
{
	public FirstRechargeInfo()
	{}
	
	/// <summary>
	/// The key reads as 0 when absent, the same as when it was sent as 0.
	/// </summary>
	private int? _JsonKey;
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"JsonKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int JsonKey
	{
	get { return _JsonKey ?? default(int); }
	set { _JsonKey = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool JsonKeySpecified
	{
	  get { return _JsonKey != null; }
	  set 
	  {
		if (value == (_JsonKey == null)) _JsonKey = value ? this.JsonKey : (int?)null;
	  }
	 }
 	 private bool ShouldSerializeJsonKey() { return JsonKeySpecified; }
 	 private void ResetJsonKey() { JsonKeySpecified = false; }

	/// <summary>
	/// Awards sit one level deeper. DisplayInfo field 2 holds FirstRechargeInfo records, and each
	/// of those holds AwardInfo records in its own field 2.
	/// </summary>
	private readonly global::System.Collections.Generic.List<FirstRecharge.AwardInfo> _listAwardInfo = new global::System.Collections.Generic.List<FirstRecharge.AwardInfo>();
	[global::ProtoBuf.ProtoMember(2, Name=@"listAwardInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public global::System.Collections.Generic.List<FirstRecharge.AwardInfo> listAwardInfo
	{
		get { return _listAwardInfo; }
	}
  
	private int? _nButton;
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nButton", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int nButton
	{
	get { return _nButton ?? default(int); }
	set { _nButton = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool nButtonSpecified
	{
	  get { return _nButton != null; }
	  set 
	  {
		// As with the other optional ints, turning presence on from null stores 0 rather than any
		// earlier value.
		if (value == (_nButton == null)) _nButton = value ? this.nButton : (int?)null;
	  }
	 }
 	 private bool ShouldSerializenButton() { return nButtonSpecified; }
 	 private void ResetnButton() { nButtonSpecified = false; }

	private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

	/// <summary>
	/// The item and count are tracked separately. nItem may be present while nNum is absent; nNum
	/// then reads as 0 but is not written back out.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AwardInfo")]
public class AwardInfo : global::ProtoBuf.IExtensible
{
	public AwardInfo()
	{}
	
	private int? _nItem;
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int nItem
	{
	get { return _nItem ?? default(int); }
	set { _nItem = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool nItemSpecified
	{
	  get { return _nItem != null; }
	  set 
	  {
		if (value == (_nItem == null)) _nItem = value ? this.nItem : (int?)null;
	  }
	 }
 	 private bool ShouldSerializenItem() { return nItemSpecified; }
 	 private void ResetnItem() { nItemSpecified = false; }
  
	private int? _nNum;
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	public int nNum
	{
	get { return _nNum ?? default(int); }
	set { _nNum = value; }
	}
	[global::System.Xml.Serialization.XmlIgnore]
	[global::System.ComponentModel.Browsable(false)]
	public bool nNumSpecified
	{
	  get { return _nNum != null; }
	  set 
	  {
		if (value == (_nNum == null)) _nNum = value ? this.nNum : (int?)null;
	  }
	 }
 	 private bool ShouldSerializenNum() { return nNumSpecified; }
 	 private void ResetnNum() { nNumSpecified = false; }

	private global::ProtoBuf.IExtension extensionObject;
	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
	
}
