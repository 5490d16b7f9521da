/*
 * Carries a result message with, in tag order, a required nResult, a repeated StepStepUpAward
 * list, a required nFreeCnt and a required Describe string. It shares the StepStepUpAward type
 * with S_C_StepStepUpPanel, but here the list sits at tag 2 rather than tag 5.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameActivity2
{
	[ProtoContract(Name = "S_C_StepStepUpResult")]
	[Serializable]
	public class S_C_StepStepUpResult : IExtensible
	{
		private int _nResult;

		/// <summary>
		/// The list is created with the object and never replaced, so an empty list is sent as no
		/// field 2 at all, and decoding adds entries to this same list.
		/// </summary>
		private readonly List<StepStepUpAward> _awards = new List<StepStepUpAward>();

		private int _nFreeCnt;

		private string _Describe;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = true, Name = "nResult", DataFormat = DataFormat.TwosComplement)]
		public int nResult
		{
			get
			{
				return _nResult;
			}
			set
			{
				_nResult = value;
			}
		}

		[ProtoMember(2, Name = "awards", DataFormat = DataFormat.Default)]
		public List<StepStepUpAward> awards
		{
			get
			{
				return _awards;
			}
		}

		[ProtoMember(3, IsRequired = true, Name = "nFreeCnt", DataFormat = DataFormat.TwosComplement)]
		public int nFreeCnt
		{
			get
			{
				return _nFreeCnt;
			}
			set
			{
				_nFreeCnt = value;
			}
		}

		[ProtoMember(4, IsRequired = true, Name = "Describe", DataFormat = DataFormat.Default)]
		public string Describe
		{
			get
			{
				return _Describe;
			}
			set
			{
				_Describe = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
