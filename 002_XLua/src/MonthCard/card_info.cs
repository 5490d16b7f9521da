/*
 * Describes one card as a protobuf-net contract. nId and nBuy are required ints; nRemDay and nRec
 * are optional ints that track whether they were set. Each optional value lives in a nullable
 * field, and its plain property reads 0 when unset. A Specified flag and a ShouldSerialize method
 * let the serializer skip unset fields.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace MonthCard
{
	[global::ProtoBuf.ProtoContract(Name="card_info")]
	[Serializable]
	public class card_info : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="nId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int nId
		{
			get { return this._nId; }
			set { this._nId = value; }
		}
		private int _nId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="nBuy", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int nBuy
		{
			get { return this._nBuy; }
			set { this._nBuy = value; }
		}
		private int _nBuy;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="nRemDay", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nRemDay
		{
			// Reads 0 when unset. Assigning any value, including 0, marks the field as specified.
			get { return this._nRemDay ?? default(int); }
			set { this._nRemDay = value; }
		}
		/// <uw-hack>Reports as unused, used in below generated code for checking whether specified or not.</uw-hack>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRemDaySpecified
		{
		  get { return this._nRemDay != null; }
		  // Setting true keeps the current value, or stores 0 if the field was unset. Setting
		  // false clears it back to null, so nRemDay reads 0 and the field is skipped on write.
		  set { if (value) { this._nRemDay = this.nRemDay;} else { this._nRemDay = null; }}
		}
		private bool ShouldSerializenRemDay() { return this.nRemDaySpecified; }
		private void ResetnRemDay() { this.nRemDaySpecified = false; }

		private int? _nRemDay;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="nRec", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nRec
		{
			// Works like nRemDay: after nRec = 0, nRecSpecified is true, while a fresh instance
			// reports false.
			get { return this._nRec ?? default(int); }
			set { this._nRec = value; }
		}
		/// <uw-hack>Reports as unused, used in below generated code for checking whether specified or not.</uw-hack>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRecSpecified
		{
		  get { return this._nRec != null; }
		  set { if (value) { this._nRec = this.nRec;} else { this._nRec = null; }}
		}
		private bool ShouldSerializenRec() { return this.nRecSpecified; }
		private void ResetnRec() { this.nRecSpecified = false; }

		private int? _nRec;
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

}
