/*
 * Defines a protobuf-net message with two required integers, nSubID at tag 1 and nNum at tag 2,
 * both encoded as varints. Tags read from the wire that this class does not declare are kept in
 * extensionObject.
 */
namespace GameActivity2 {
	using System;
	using ProtoBuf;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_HappyExchangeReward")]
	public partial class C_S_HappyExchangeReward : global::ProtoBuf.IExtensible
	{
		private int _nSubID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nSubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSubID
		{
			get { return _nSubID; }
			set { _nSubID = value; }
		}

		private int _nNum;
		/// <summary>
		/// Fields are identified on the wire by tag number, not by property order, so renumbering 1
		/// or 2 breaks compatibility with existing data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nNum
		{
			get { return _nNum; }
			set { _nNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
