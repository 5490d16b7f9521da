/*
 * Declare two protobuf-net message contracts: one with a single optional int32 that is tracked as
 * set or unset through a nullable backing field, and a request with two required int32 fields. An
 * unset optional field reads as zero but is left off the wire, unlike the required fields, which
 * are always written.
 */
namespace Fusionsystem
{
	[global::ProtoBuf.ProtoContractAttribute(Name = @"Fusionsystem")]
	[global::System.Serializable]
	public partial class Fusionsystem : global::ProtoBuf.IExtensible
	{

		private int? _windowparam;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"windowparam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int windowparam
		{
			get => _windowparam ?? default(int);
			set => _windowparam = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool windowparamSpecified
		{
			get => _windowparam != null;
			set
			{
				// Changes state only when the request differs from the current one: asking for
				// true while unset stores 0 so the field is sent, asking for false while set
				// clears it, and other calls do nothing.
				if (value == (_windowparam == null))
					_windowparam = value ? windowparam : (int?)null;
			}
		}
		/// <summary>
		/// Named so protobuf-net finds it and skips field 1 while it is unset.
		/// </summary>
		private bool ShouldSerializewindowparam() => windowparamSpecified;
		private void Resetwindowparam() => windowparamSpecified = false;

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	///C_S_OneKeyFusion
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"C_S_OneKeyFusion")]
	[global::System.Serializable]
	public partial class C_S_OneKeyFusion : global::ProtoBuf.IExtensible
	{

		private int _nNeedMergeItemID;
		/// <summary>
		/// Both fields are written on every send, so a zero here goes out as a real value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nNeedMergeItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nNeedMergeItemID
		{
			get => _nNeedMergeItemID;
			set => _nNeedMergeItemID = value;
		}

		private int _nNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nNum
		{
			get => _nNum;
			set => _nNum = value;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
