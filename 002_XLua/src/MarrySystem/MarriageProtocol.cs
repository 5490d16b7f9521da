/*
 * Defines protobuf-net message contracts for the MarrySystem namespace; each class maps its
 * properties to numbered wire tags that ProtoBuf's serializer reads and writes. Nested types
 * compose the larger messages: S_C_Relationship_Panel holds a list of Relationship_Data, and each
 * Relationship_Data embeds an sOnlineState and a CommonSpace.PlayerFacadeInfo. Every class
 * implements IExtensible, so fields with unrecognised tags are kept rather than dropped. The
 * classes hold no logic beyond property storage, so all behaviour comes from the attributes.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace MarrySystem
{
	/// <summary>
	/// The ProtoContract Name only labels the message in generated schemas; the wire format
	/// identifies fields solely by the ProtoMember tag numbers, so renumbering a tag breaks
	/// compatibility with the other side while renaming a property does not.
	/// </summary>
	[Serializable, ProtoContract(Name = @"S_C_WeddingCardPanel")]
	public class S_C_WeddingCardPanel : IExtensible
	{
		private int _nWeddingType;
		/// <summary>
		/// TwosComplement writes the int as a plain varint after a key byte of (tag &lt;&lt; 3) |
		/// 0, so a value of 3 in tag 1 becomes the bytes 08 03; a negative int is sign-extended to
		/// 64 bits and always costs ten bytes. IsRequired makes the serializer emit the field even
		/// when it holds 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"nWeddingType", DataFormat = DataFormat.TwosComplement)]
		public int nWeddingType
		{
			get {return _nWeddingType; }
			set { _nWeddingType = value; }
		}

		private string _strHusband;
		/// <summary>
		/// DataFormat.Default for a string gives a length-prefixed UTF-8 field with wire type 2.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"strHusband", DataFormat = DataFormat.Default)]
		public string strHusband
		{
			get {return _strHusband; }
			set { _strHusband = value; }
		}
		private string _strWife;
		[ProtoMember(3, IsRequired = true, Name=@"strWife", DataFormat = DataFormat.Default)]
		public string strWife
		{
			get {return _strWife; }
			set { _strWife = value; }
		}

		private int _nHusbandJob;
		[ProtoMember(4, IsRequired = true, Name=@"nHusbandJob", DataFormat = DataFormat.TwosComplement)]
		public int nHusbandJob
		{
			get {return _nHusbandJob; }
			set { _nHusbandJob = value; }
		}

		private int _nWifeJob;
		[ProtoMember(5, IsRequired = true, Name=@"nWifeJob", DataFormat = DataFormat.TwosComplement)]
		public int nWifeJob
		{
			get {return _nWifeJob; }
			set { _nWifeJob = value; }
		}

		private int _nHusbandSex;
		[ProtoMember(6, IsRequired = true, Name=@"nHusbandSex", DataFormat = DataFormat.TwosComplement)]
		public int nHusbandSex
		{
			get {return _nHusbandSex; }
			set { _nHusbandSex = value; }
		}

		private int _nWifeSex;
		[ProtoMember(7, IsRequired = true, Name=@"nWifeSex", DataFormat = DataFormat.TwosComplement)]
		public int nWifeSex
		{
			get {return _nWifeSex; }
			set { _nWifeSex = value; }
		}

		private string _strDate;
		[ProtoMember(8, IsRequired = true, Name=@"strDate", DataFormat = DataFormat.Default)]
		public string strDate
		{
			get {return _strDate; }
			set { _strDate = value; }
		}
		private string _strTime;
		[ProtoMember(9, IsRequired = true, Name=@"strTime", DataFormat = DataFormat.Default)]
		public string strTime
		{
			get {return _strTime; }
			set { _strTime = value; }
		}

		private int _nCountDown;
		/// <summary>
		/// Tag 10 is the last field of this message; new fields need unused tags so older readers
		/// skip them rather than misread them.
		/// </summary>
		[ProtoMember(10, IsRequired = true, Name=@"nCountDown", DataFormat = DataFormat.TwosComplement)]
		public int nCountDown
		{
			get {return _nCountDown; }
			set { _nCountDown = value; }
		}
		/// <summary>
		/// Backing store for unknown fields; it stays null until protobuf-net asks for it with
		/// createIfMissing set to true.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Extensible.GetExtensionObject lazily creates the store through the ref field, which lets
		/// fields from a newer schema survive a decode-then-encode round trip.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries only a relation type; the matching S_C_Relationship_Panel below repeats the same
	/// field under the same tag 1, alongside the list.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C_S_Relationship_Panel")]
	public class C_S_Relationship_Panel : IExtensible
	{
		private int _nRelationType;
		[ProtoMember(1, IsRequired = true, Name=@"nRelationType", DataFormat = DataFormat.TwosComplement)]
		public int nRelationType
		{
			get {return _nRelationType; }
			set { _nRelationType = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	[Serializable, ProtoContract(Name = @"S_C_Relationship_Panel")]
	public class S_C_Relationship_Panel : IExtensible
	{
		private int _nRelationType;
		[ProtoMember(1, IsRequired = true, Name=@"nRelationType", DataFormat = DataFormat.TwosComplement)]
		public int nRelationType
		{
			get {return _nRelationType; }
			set { _nRelationType = value; }
		}

		private readonly List<Relationship_Data> _listRelationship = new List<Relationship_Data>();
		/// <summary>
		/// A repeated field without IsRequired, so an empty list writes nothing. There is no
		/// setter: during decoding protobuf-net adds each Relationship_Data to the list the getter
		/// returns, which is why the field is readonly and created up front.
		/// </summary>
		[ProtoMember(2, Name=@"listRelationship", DataFormat = DataFormat.Default)]
		public List<Relationship_Data> listRelationship
		{
			get { return _listRelationship; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// One entry of the relationship list; each field is a required scalar except tags 6 and 7,
	/// which are nested messages.
	/// </summary>
	[Serializable, ProtoContract(Name = @"Relationship_Data")]
	public class Relationship_Data : IExtensible
	{
		private ulong _ullRoleId;
		/// <summary>
		/// For a ulong, TwosComplement is an unsigned varint, so small ids take few bytes and the
		/// full 64-bit range fits in at most ten.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"ullRoleId", DataFormat = DataFormat.TwosComplement)]
		public ulong ullRoleId
		{
			get {return _ullRoleId; }
			set { _ullRoleId = value; }
		}

		private int _nServerId;
		[ProtoMember(2, IsRequired = true, Name=@"nServerId", DataFormat = DataFormat.TwosComplement)]
		public int nServerId
		{
			get {return _nServerId; }
			set { _nServerId = value; }
		}

		private ulong _ullMateRoleId;
		[ProtoMember(3, IsRequired = true, Name=@"ullMateRoleId", DataFormat = DataFormat.TwosComplement)]
		public ulong ullMateRoleId
		{
			get {return _ullMateRoleId; }
			set { _ullMateRoleId = value; }
		}

		private int _nIntimacy;
		[ProtoMember(4, IsRequired = true, Name=@"nIntimacy", DataFormat = DataFormat.TwosComplement)]
		public int nIntimacy
		{
			get {return _nIntimacy; }
			set { _nIntimacy = value; }
		}

		private int _nButtonState;
		[ProtoMember(5, IsRequired = true, Name=@"nButtonState", DataFormat = DataFormat.TwosComplement)]
		public int nButtonState
		{
			get {return _nButtonState; }
			set { _nButtonState = value; }
		}

		private sOnlineState _sOnlineState;
		/// <summary>
		/// A nested contract under Default format is written as a length-prefixed embedded message,
		/// so sOnlineState's own tag numbers apply inside this field.
		/// </summary>
		[ProtoMember(6, IsRequired = true, Name=@"sOnlineState", DataFormat = DataFormat.Default)]
		public sOnlineState sOnlineState
		{
			get {return _sOnlineState; }
			set { _sOnlineState = value; }
		}

		private CommonSpace.PlayerFacadeInfo _PlayerInfo;
		/// <summary>
		/// PlayerFacadeInfo must itself be a protobuf-net contract for this member to serialize.
		/// </summary>
		[ProtoMember(7, IsRequired = true, Name=@"PlayerInfo", DataFormat = DataFormat.Default)]
		public CommonSpace.PlayerFacadeInfo PlayerInfo
		{
			get {return _PlayerInfo; }
			set { _PlayerInfo = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"C_S_Attention_Somebody")]
	public class C_S_Attention_Somebody : IExtensible
	{

		private string _strTargetRoleId;
		/// <summary>
		/// Unlike the ulong role ids in the other messages, this target id travels as a
		/// length-prefixed string, so both sides must agree on its text form.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"strTargetRoleId", DataFormat = DataFormat.Default)]
		public string strTargetRoleId
		{
			get {return _strTargetRoleId; }
			set { _strTargetRoleId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"S_C_Attention_Somebody")]
	public class S_C_Attention_Somebody : IExtensible
	{
		private ulong _ullRoleId;
		/// <summary>
		/// Tags 1 and 2 are numbered independently of C_S_Attention_Somebody; field numbers are
		/// scoped to their own message.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"ullRoleId", DataFormat = DataFormat.TwosComplement)]
		public ulong ullRoleId
		{
			get {return _ullRoleId; }
			set { _ullRoleId = value; }
		}

		private int _nButtonResult;
		[ProtoMember(2, IsRequired = true, Name=@"nButtonResult", DataFormat = DataFormat.TwosComplement)]
		public int nButtonResult
		{
			get {return _nButtonResult; }
			set { _nButtonResult = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"C_S_Rem_Relationship")]
	public class C_S_Rem_Relationship : IExtensible
	{


		private int _nRelationType;
		/// <summary>
		/// Tag order matches declaration order here, but protobuf-net relies only on the numbers,
		/// so moving properties around does not change the encoding.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"nRelationType", DataFormat = DataFormat.TwosComplement)]
		public int nRelationType
		{
			get {return _nRelationType; }
			set { _nRelationType = value; }
		}

		private string _strTargetRoleId;
		[ProtoMember(2, IsRequired = true, Name=@"strTargetRoleId", DataFormat = DataFormat.Default)]
		public string strTargetRoleId
		{
			get {return _strTargetRoleId; }
			set { _strTargetRoleId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"C_S_Divorce")]
	public class C_S_Divorce : IExtensible
	{
		private bool _bLeave;
		/// <summary>
		/// A bool with DataFormat.Default is a varint of 0 or 1; with IsRequired the false value is
		/// still written.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"bLeave", DataFormat = DataFormat.Default)]
		public bool bLeave
		{
			get {return _bLeave; }
			set { _bLeave = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Used only as the nested tag 6 of Relationship_Data in this namespace, and it wraps a single
	/// required flag.
	/// </summary>
	[Serializable, ProtoContract(Name = @"sOnlineState")]
	public class sOnlineState : IExtensible
	{
		private bool _bOnline;
		[ProtoMember(1, IsRequired = true, Name=@"bOnline", DataFormat = DataFormat.Default)]
		public bool bOnline
		{
			get {return _bOnline; }
			set { _bOnline = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
