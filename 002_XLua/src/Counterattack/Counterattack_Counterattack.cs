/*
 * Defines protobuf-net message contracts that describe attackers: one message carries a count and
 * a repeated list of attacker records, one names a single record by iId and sRoleId, and one holds
 * a single integer result. The attacker record is nested inside the list message as field 2, so
 * its tag layout has to match on both the encoding and decoding side. Each class keeps unknown
 * wire fields in a lazily created extension object, so they survive a decode and re-encode.
 */
namespace Counterattack
{
	using System.Collections.Generic;
	using ProtoBuf;
	using System;
	
	
	/// <summary>
	/// Seven required fields tagged 1 to 7. The tag numbers define the wire layout, not the
	/// property names or their order, so renumbering breaks compatibility with data already
	/// encoded.
	/// </summary>
	[Serializable, ProtoContract(Name=@"AttackerDataStu")]
	public class AttackerDataStu : IExtensible
	{
		private int _iId;
		/// <summary>
		/// TwosComplement writes the int as a plain varint: 5 takes one byte, but any negative
		/// value such as -1 takes ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"iId", DataFormat = DataFormat.TwosComplement)]
		public int iId
		{
			get { return _iId; }
			set { _iId = value; }
		}
		
		private string _sRoleId;
		/// <summary>
		/// DataFormat.Default encodes the string as length-prefixed UTF-8.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"sRoleId", DataFormat = DataFormat.Default)]
		public string sRoleId
		{
			get { return _sRoleId; }
			set { _sRoleId = value; }
		}
		
		private int _iGender;
		[ProtoMember(3, IsRequired = true, Name=@"iGender", DataFormat = DataFormat.TwosComplement)]
		public int iGender
		{
			get { return _iGender; }
			set { _iGender = value; }
		}
		
		private int _iJob;
		[ProtoMember(4, IsRequired = true, Name=@"iJob", DataFormat = DataFormat.TwosComplement)]
		public int iJob
		{
			get { return _iJob; }
			set { _iJob = value; }
		}
		
		private string _sAttackerName;
		[ProtoMember(5, IsRequired = true, Name=@"sAttackerName", DataFormat = DataFormat.Default)]
		public string sAttackerName
		{
			get { return _sAttackerName; }
			set { _sAttackerName = value; }
		}
		
		private int _iHeadBackground;
		[ProtoMember(6, IsRequired = true, Name=@"iHeadBackground", DataFormat = DataFormat.TwosComplement)]
		public int iHeadBackground
		{
			get { return _iHeadBackground; }
			set { _iHeadBackground = value; }
		}
		
		private int _iHeadIcon;
		[ProtoMember(7, IsRequired = true, Name=@"iHeadIcon", DataFormat = DataFormat.TwosComplement)]
		public int iHeadIcon
		{
			get { return _iHeadIcon; }
			set { _iHeadIcon = value; }
		}
		
		/// <summary>
		/// Holds fields read from the wire whose tags this class does not declare, so
		/// re-serializing keeps them. It stays null until GetExtensionObject is called with
		/// createIfMissing set to true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"S_C_AttackerData")]
	public class S_C_AttackerData : IExtensible
	{
		/// <summary>
		/// iNum is a separate required field and nothing here ties it to list.Count, so the two can
		/// differ.
		/// </summary>
		private int _iNum;
		[ProtoMember(1, IsRequired = true, Name=@"iNum", DataFormat = DataFormat.TwosComplement)]
		public int iNum
		{
			get { return _iNum; }
			set { _iNum = value; }
		}
		
		/// <summary>
		/// The list is created once and exposed without a setter, so protobuf-net fills it by
		/// adding decoded items. An empty list writes nothing for tag 2.
		/// </summary>
		private readonly List<Counterattack.AttackerDataStu> _list = new List<Counterattack.AttackerDataStu>();
		[ProtoMember(2, Name=@"list", DataFormat = DataFormat.Default)]
		public List<Counterattack.AttackerDataStu> list
		{
			get { return _list; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"C_S_ChooseAttacker")]
	public class C_S_ChooseAttacker : IExtensible
	{
		/// <summary>
		/// Tags 1 and 2 mirror the iId and sRoleId fields of AttackerDataStu, so a record's two
		/// keys copy across directly.
		/// </summary>
		private int _iId;
		[ProtoMember(1, IsRequired = true, Name=@"iId", DataFormat = DataFormat.TwosComplement)]
		public int iId
		{
			get { return _iId; }
			set { _iId = value; }
		}
		
		private string _sRoleId;
		[ProtoMember(2, IsRequired = true, Name=@"sRoleId", DataFormat = DataFormat.Default)]
		public string sRoleId
		{
			get { return _sRoleId; }
			set { _sRoleId = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"S_C_CounterattackResult")]
	public class S_C_CounterattackResult : IExtensible
	{
		/// <summary>
		/// IsRequired makes the serializer write this field even when it is 0, so a zero result is
		/// still present on the wire.
		/// </summary>
		private int _iResult;
		[ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
