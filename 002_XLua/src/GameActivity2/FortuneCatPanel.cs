/*
 * Defines a protobuf-net message with four required scalar fields at tags 1 to 4, followed by a
 * repeated field of FortuneCatBuyRecord entries at tag 5. The scalars are three varint integers
 * and one string, and each list entry is written as a nested message. Tags this class does not
 * declare are kept in extensionObject, so re-serializing does not drop them.
 */
namespace GameActivity2 {
	using System;
	using ProtoBuf;
	using System.Collections.Generic;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FortuneCatPanel")]
	public partial class FortuneCatPanel : global::ProtoBuf.IExtensible
	{
		private int _nCountDown;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCountDown
		{
			get { return _nCountDown; }
			set { _nCountDown = value; }
		}

		private string _sActDesc;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sActDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sActDesc
		{
			get { return _sActDesc; }
			set { _sActDesc = value; }
		}

		private int _nCurCostNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nCurCostNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCurCostNum
		{
			get { return _nCurCostNum; }
			set { _nCurCostNum = value; }
		}

		private int _nButtonState;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nButtonState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nButtonState
		{
			get { return _nButtonState; }
			set { _nButtonState = value; }
		}

		/// <summary>
		/// The list is created once and exposed without a setter, so deserialization appends each
		/// incoming record to it. Reading into the same instance twice therefore accumulates
		/// records, and an empty list writes no tag 5 entries at all.
		/// </summary>
		private readonly List<global::GameActivity2.FortuneCatBuyRecord> _buyList = new List<global::GameActivity2.FortuneCatBuyRecord>();
		[global::ProtoBuf.ProtoMember(5, Name=@"buyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<global::GameActivity2.FortuneCatBuyRecord> buyList
		{
			get { return _buyList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
