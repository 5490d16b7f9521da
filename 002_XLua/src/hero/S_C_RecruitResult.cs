/*
 * Protobuf message made of a repeated RecruitResultNode list (tag 1) and two required int32
 * fields, nFreeCnt (tag 2) and nTime (tag 3).
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace hero
{
	[Serializable]
	[ProtoContract(Name = @"S_C_RecruitResult")]
	public class S_C_RecruitResult : IExtensible
	{
		/// <summary>
		/// Each node is written as a length-delimited submessage under tag 1; with no setter,
		/// decoding adds nodes to this list instead of replacing it.
		/// </summary>
		private readonly List<RecruitResultNode> _list = new List<RecruitResultNode>();
		private int _nFreeCnt;
		private int _nTime;

		private IExtension extensionObject;

		[ProtoMember(1, Name = @"list", DataFormat = DataFormat.Default)]
		public List<RecruitResultNode> list
		{
			get { return _list; }
		}
		[ProtoMember(2, IsRequired = true, Name=@"nFreeCnt", DataFormat = DataFormat.TwosComplement)]
		public int nFreeCnt
		{
			get { return _nFreeCnt; }
			set { _nFreeCnt = value; }
		}
		[ProtoMember(3, IsRequired = true, Name=@"nTime", DataFormat = DataFormat.TwosComplement)]
		public int nTime
		{
			get { return _nTime; }
			set { _nTime = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
