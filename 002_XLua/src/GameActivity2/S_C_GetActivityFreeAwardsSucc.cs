/*
 * Defines a protobuf-net message with two required integers: nIconId at tag 1, which matches tag 1
 * of C_S_GetActivityFreeAwards, and nPanelAwardFlag at tag 2. Unknown tags go to extensionObject.
 */
namespace GameActivity2 {
	using System;
	using ProtoBuf;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_GetActivityFreeAwardsSucc")]
	public partial class S_C_GetActivityFreeAwardsSucc : global::ProtoBuf.IExtensible
	{
		private int _nIconId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nIconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nIconId
		{
			get { return _nIconId; }
			set { _nIconId = value; }
		}

		private int _nPanelAwardFlag;
		/// <summary>
		/// IsRequired forces this tag onto the wire, so a value of 0 is sent explicitly rather than
		/// left out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nPanelAwardFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nPanelAwardFlag
		{
			get { return _nPanelAwardFlag; }
			set { _nPanelAwardFlag = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
