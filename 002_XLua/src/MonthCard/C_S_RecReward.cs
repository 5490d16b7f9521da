/*
 * Declares C_S_RecReward, a protobuf-net contract with one required int, nId, at field 1. Because
 * the field is required, it is written even when nId is 0.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MonthCard
{
	[global::ProtoBuf.ProtoContract(Name="C_S_RecReward")]
	[Serializable]
	public class C_S_RecReward : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Encoded as a plain varint, so a negative nId costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="nId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int nId
		{
			get { return this._nId; }
			set { this._nId = value; }
		}
		private int _nId;
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

}
