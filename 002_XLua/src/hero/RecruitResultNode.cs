/*
 * Protobuf message with three required int32 fields, nType, nId and nParam at tags 1 to 3, used as
 * the element type of the list in S_C_RecruitResult.
 */
using System;
using ProtoBuf;

namespace hero
{
	[Serializable]
	[ProtoContract(Name = @"RecruitResultNode")]
	public class RecruitResultNode : IExtensible
	{
		private int _nType;
        private int _nId;
        private int _nParam;

		private IExtension extensionObject;
		/// <summary>
		/// Gives protobuf-net a parameterless constructor for building each node while decoding a
		/// list of them.
		/// </summary>
		public RecruitResultNode() {}
	
		[ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = DataFormat.TwosComplement)]
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}
		[ProtoMember(2, IsRequired = true, Name=@"nId", DataFormat = DataFormat.TwosComplement)]
		public int nId
		{
			get { return _nId; }
			set { _nId = value; }
		}
		[ProtoMember(3, IsRequired = true, Name=@"nParam", DataFormat = DataFormat.TwosComplement)]
		public int nParam
		{
			get { return _nParam; }
			set { _nParam = value; }
		}


		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
