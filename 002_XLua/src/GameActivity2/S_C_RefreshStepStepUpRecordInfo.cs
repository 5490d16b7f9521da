/*
 * Carries a repeated list of RecordInfo entries as a protobuf message. The list uses tag 3, the
 * same tag as ListRecord in S_C_StepStepUpPanel, so both messages decode field 3 the same way.
 * Unknown fields are kept in an extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameActivity2
{
	[ProtoContract(Name = "S_C_RefreshStepStepUpRecordInfo")]
	[Serializable]
	public class S_C_RefreshStepStepUpRecordInfo : IExtensible
	{
		private readonly List<RecordInfo> _ListRecord = new List<RecordInfo>();

		private IExtension extensionObject;

		[ProtoMember(3, Name = "ListRecord", DataFormat = DataFormat.Default)]
		public List<RecordInfo> ListRecord
		{
			get
			{
				return _ListRecord;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
