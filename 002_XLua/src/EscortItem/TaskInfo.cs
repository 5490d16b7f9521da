/*
 * Protobuf-net contract that only stores two integers, required varint fields under tags 1 and 2,
 * with no checks or derived values; unknown tags are kept in extensionObject.
 */
using System;
using ProtoBuf;

namespace EscortItem
{
	[Serializable]
	[ProtoContract(Name="TaskInfo")]
	public class TaskInfo : IExtensible
	{
		private int _nGetTaskNum;

		private int _nRemainGetTaskNum;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="nGetTaskNum", DataFormat=DataFormat.TwosComplement)]
		public int nGetTaskNum
		{
			get
			{
				return _nGetTaskNum;
			}
			set
			{
				_nGetTaskNum = value;
			}
		}

		[ProtoMember(2, IsRequired=true, Name="nRemainGetTaskNum", DataFormat=DataFormat.TwosComplement)]
		public int nRemainGetTaskNum
		{
			get
			{
				return _nRemainGetTaskNum;
			}
			set
			{
				_nRemainGetTaskNum = value;
			}
		}

		/// <summary>
		/// Lazily creates or returns the store for unread tags, as in the other contracts.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
