/*
 * Contract for one task row: eight required fields (ids, schedule, total, state, description,
 * points and a jump string) plus one optional string, sJumpSendDaufInfo. That optional field
 * follows protobuf-net's Specified and ShouldSerialize/Reset conventions so unset differs from
 * empty: the backing field stays null until assigned, reads still see an empty string, and only a
 * non-null value is written as field 9.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "SocialTalentSingleTask")]
	public class SocialTalentSingleTask : IExtensible
	{
		private int _nId;

		private int _nTypeId;

		private int _nSchedule;

		private int _nTotalNum;

		private int _nState;

		private string _sDesc;

		private int _nGetPoint;

		private string _sJump;

		private string _sJumpSendDaufInfo;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = true, Name = "nId", DataFormat = DataFormat.TwosComplement)]
		public int nId
		{
			get
			{
				return this._nId;
			}
			set
			{
				this._nId = value;
			}
		}

		[ProtoMember(2, IsRequired = true, Name = "nTypeId", DataFormat = DataFormat.TwosComplement)]
		public int nTypeId
		{
			get
			{
				return this._nTypeId;
			}
			set
			{
				this._nTypeId = value;
			}
		}

		[ProtoMember(3, IsRequired = true, Name = "nSchedule", DataFormat = DataFormat.TwosComplement)]
		public int nSchedule
		{
			get
			{
				return this._nSchedule;
			}
			set
			{
				this._nSchedule = value;
			}
		}

		[ProtoMember(4, IsRequired = true, Name = "nTotalNum", DataFormat = DataFormat.TwosComplement)]
		public int nTotalNum
		{
			get
			{
				return this._nTotalNum;
			}
			set
			{
				this._nTotalNum = value;
			}
		}

		[ProtoMember(5, IsRequired = true, Name = "nState", DataFormat = DataFormat.TwosComplement)]
		public int nState
		{
			get
			{
				return this._nState;
			}
			set
			{
				this._nState = value;
			}
		}

		[ProtoMember(6, IsRequired = true, Name = "sDesc", DataFormat = DataFormat.Default)]
		public string sDesc
		{
			get
			{
				return this._sDesc;
			}
			set
			{
				this._sDesc = value;
			}
		}

		[ProtoMember(7, IsRequired = true, Name = "nGetPoint", DataFormat = DataFormat.TwosComplement)]
		public int nGetPoint
		{
			get
			{
				return this._nGetPoint;
			}
			set
			{
				this._nGetPoint = value;
			}
		}

		[ProtoMember(8, IsRequired = true, Name = "sJump", DataFormat = DataFormat.Default)]
		public string sJump
		{
			get
			{
				return this._sJump;
			}
			set
			{
				this._sJump = value;
			}
		}

		[ProtoMember(9, IsRequired = false, Name = "sJumpSendDaufInfo", DataFormat = DataFormat.Default)]
		public string sJumpSendDaufInfo
		{
			get
			{
				// Null-coalescing spares callers a null, but hides whether the field was ever set;
				// check sJumpSendDaufInfoSpecified for that.
				return this._sJumpSendDaufInfo ?? "";
			}
			set
			{
				this._sJumpSendDaufInfo = value;
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool sJumpSendDaufInfoSpecified
		{
			get
			{
				return this._sJumpSendDaufInfo != null;
			}
			set
			{
				// flag is true only when the request changes presence: setting true while the
				// field is null, or false while it holds a value.
				bool flag = value == (this._sJumpSendDaufInfo == null);
				if (flag)
				{
					// Setting true on a null field stores the getter's fallback, so presence
					// becomes an empty string; setting false drops any value back to null.
					// Example: with "abc" stored, setting false makes the field null and field 9
					// is no longer written.
					this._sJumpSendDaufInfo = (value ? this.sJumpSendDaufInfo : null);
				}
			}
		}

		private bool ShouldSerializesJumpSendDaufInfo()
		{
			return this.sJumpSendDaufInfoSpecified;
		}

		private void ResetsJumpSendDaufInfo()
		{
			this.sJumpSendDaufInfoSpecified = false;
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
