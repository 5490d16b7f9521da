/*
 * Declare a protobuf-net message of three optional int32 fields, each backed by a nullable so that
 * a field never set differs from one set to zero. Each field has a getter that reads an unset
 * value as 0, a Specified flag, and ShouldSerialize and Reset methods that protobuf-net uses to
 * write only the fields that were set.
 */
using System;

namespace GameActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"c2s_rank_act_buy")]
	public partial class c2s_rank_act_buy : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null means the field was never assigned or was cleared; assigning actType, even 0, marks
		/// it as set.
		/// </summary>
		private int? _actType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"actType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int actType
		{
			get { return _actType ?? default(int); }
			set { _actType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool actTypeSpecified
		{
			get { return _actType != null; }
			// Example: with _actType null, setting true stores 0 and the field is then sent;
			// setting false on a set field nulls it; a request that matches the current state
			// leaves it unchanged.
			set { if (value == (_actType == null)) _actType = value ? this.actType : (int?)null; }
		}
		private bool ShouldSerializeactType() { return actTypeSpecified; }
		private void ResetactType() { actTypeSpecified = false; }

		private int? _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id ?? default(int); }
			set { _id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool idSpecified
		{
			get { return _id != null; }
			set { if (value == (_id == null)) _id = value ? this.id : (int?)null; }
		}
		private bool ShouldSerializeid() { return idSpecified; }
		private void Resetid() { idSpecified = false; }

		/// <summary>
		/// Same optional pattern as actType and id, on field number 3.
		/// </summary>
		private int? _buyNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"buyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buyNum
		{
			get { return _buyNum ?? default(int); }
			set { _buyNum = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool buyNumSpecified
		{
			get { return _buyNum != null; }
			set { if (value == (_buyNum == null)) _buyNum = value ? this.buyNum : (int?)null; }
		}
		private bool ShouldSerializebuyNum() { return buyNumSpecified; }
		private void ResetbuyNum() { buyNumSpecified = false; }

		/// <summary>
		/// The store stays null until protobuf-net asks with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
