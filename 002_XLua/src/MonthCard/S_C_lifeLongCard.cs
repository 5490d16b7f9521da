/*
 * Declares S_C_lifeLongCard, a protobuf-net contract that wraps a single card_info as required
 * field 1. The card is written as a length-prefixed sub-message.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MonthCard
{
	[global::ProtoBuf.ProtoContract(Name="S_C_lifeLongCard")]
	[Serializable]
	public class S_C_lifeLongCard : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="lifeLongCard", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public card_info lifeLongCard
		{
			get { return this._lifeLongCard; }
			set { this._lifeLongCard = value; }
		}
		/// <summary>
		/// Has no initializer, so it is null until assigned or filled in by a read.
		/// </summary>
		private card_info _lifeLongCard;
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

}
