/*
 * Wraps one repeated field of CrossRecordInfo entries as a protobuf message. The list is created
 * with the object and has no setter, so deserialized entries are added to that same list and it is
 * never null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameActivity2
{
	[ProtoContract(Name = "Cross_SetStepStepUpRecord")]
	[Serializable]
	public class Cross_SetStepStepUpRecord : IExtensible
	{
		private readonly List<CrossRecordInfo> _List = new List<CrossRecordInfo>();

		private IExtension extensionObject;

		[ProtoMember(1, Name = "List", DataFormat = DataFormat.Default)]
		public List<CrossRecordInfo> List
		{
			get
			{
				return _List;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
