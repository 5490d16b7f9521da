/*
 * Declares protobuf-net message contracts whose attributes bind each property to a numbered
 * protobuf field. The serializer matches fields by number, not by C# name, so renumbering or
 * retyping a member breaks compatibility with the peer using the same schema. KillRecord is not
 * sent on its own here; it is nested as the repeated field 3 of Msg_S_C_Player_Kill_Record. Every
 * class keeps an extension object so that unknown fields are kept on read and written back on
 * write.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// Carries a single required int, nCurTime, at field 1.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="Msg_S_C_Send_Cur_Time")]
	[Serializable]
	public class Msg_S_C_Send_Cur_Time : global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// IsRequired makes the value be written even when it is 0, so field 1 is always present.
		/// TwosComplement encodes it as a plain varint: 5 takes one byte, but -1 takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="nCurTime", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCurTime
		{
			get { return this._nCurTime; }
			set { this._nCurTime = value; }
		}
		private int _nCurTime;
		/// <summary>
		/// Holds unknown fields met while reading, and stays null until the serializer asks for it
		/// with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit IExtensible implementation called by protobuf-net. Passing the field by ref
		/// lets the shared helper create the extension object lazily and store it back on this
		/// instance.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}


	/// <summary>
	/// One entry in the list held by Msg_S_C_Player_Kill_Record: five required fields, numbered 1
	/// to 5.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="KillRecord")]
	[Serializable]
	public class KillRecord : global::ProtoBuf.IExtensible
	{

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="nServerID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int nServerID
		{
			get { return this._nServerID; }
			set { this._nServerID = value; }
		}
		private int _nServerID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="nTimestamp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int nTimestamp
		{
			get { return this._nTimestamp; }
			set { this._nTimestamp = value; }
		}
		private int _nTimestamp;
		/// <summary>
		/// Default format for a string means a length-prefixed UTF-8 field. The property has no
		/// initializer, so it is null until assigned or read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="strName", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public string strName
		{
			get { return this._strName; }
			set { this._strName = value; }
		}
		private string _strName;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="strMapName", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public string strMapName
		{
			get { return this._strMapName; }
			set { this._strMapName = value; }
		}
		private string _strMapName;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="nLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLevel
		{
			get { return this._nLevel; }
			set { this._nLevel = value; }
		}
		private int _nLevel;
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}


	/// <summary>
	/// Holds only nType at field 1, the same number nType has in Msg_S_C_Player_Kill_Record.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="Msg_C_S_Player_Kill_Record")]
	[Serializable]
	public class Msg_C_S_Player_Kill_Record : global::ProtoBuf.IExtensible
	{

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="nType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int nType
		{
			get { return this._nType; }
			set { this._nType = value; }
		}
		private int _nType;
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[global::ProtoBuf.ProtoContract(Name="Msg_S_C_Player_Kill_Record")]
	[Serializable]
	public class Msg_S_C_Player_Kill_Record : global::ProtoBuf.IExtensible
	{

  
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="nType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int nType
		{
			get { return this._nType; }
			set { this._nType = value; }
		}
		private int _nType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="nLocalServerID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLocalServerID
		{
			get { return this._nLocalServerID; }
			set { this._nLocalServerID = value; }
		}
		private int _nLocalServerID;
		/// <summary>
		/// Created with the object and exposed only through a getter, so it is never null. On read,
		/// protobuf-net adds decoded records to this existing list, so reading into a reused
		/// instance appends them after the old entries.
		/// </summary>
		private readonly List<KillRecord> _dataList = new List<KillRecord>();
		/// <summary>
		/// Not required, so an empty list writes nothing for field 3. Each KillRecord is written as
		/// its own length-prefixed field 3 entry, so three records give three entries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name="dataList", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<KillRecord> dataList
		{
			get { return this._dataList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}



	/// <summary>
	/// Declares no fields, so its serialized body is empty unless the extension object holds
	/// unknown fields from an earlier read.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="Msg_S_C_Notify_Kill_Record")]
	[Serializable]
	public class Msg_S_C_Notify_Kill_Record : global::ProtoBuf.IExtensible
	{

		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}


	[global::ProtoBuf.ProtoContract(Name="Msg_S_C_PlayerMaxLevel")]
	[Serializable]
	public class Msg_S_C_PlayerMaxLevel : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="nMaxLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int nMaxLevel
		{
			get { return this._nMaxLevel; }
			set { this._nMaxLevel = value; }
		}
		private int _nMaxLevel;
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}


	/// <summary>
	/// Same shape as Msg_S_C_PlayerMaxLevel: one required int at field 1.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="Msg_S_C_ServerStartDay")]
	[Serializable]
	public class Msg_S_C_ServerStartDay : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="nDay", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int nDay
		{
			get { return this._nDay; }
			set { this._nDay = value; }
		}
		private int _nDay;
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}



	/// <summary>
	/// Has only a repeated int field, so an instance with an empty idList serializes to zero bytes.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="Msg_S_C_Send_Finish_Story_ID")]
	[Serializable]
	public class Msg_S_C_Send_Finish_Story_ID : global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// Like dataList, this list is never null, and decoding appends to whatever it already
		/// contains.
		/// </summary>
		private readonly List<int> _idList = new List<int>();
		/// <summary>
		/// IsPacked is not set, so each id gets its own field 1 tag: ids 3 and 7 are written as two
		/// tag-value pairs.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name="idList", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> idList
		{
			get { return this._idList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}



	/// <summary>
	/// Two required ints, nID at field 1 and nType at field 2; both are written even when 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="Msg_C_S_Notify_Story_Process")]
	[Serializable]
	public class Msg_C_S_Notify_Story_Process : global::ProtoBuf.IExtensible
	{

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="nID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int nID
		{
			get { return this._nID; }
			set { this._nID = value; }
		}
		private int _nID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="nType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int nType
		{
			get { return this._nType; }
			set { this._nType = value; }
		}
		private int _nType;
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

}
