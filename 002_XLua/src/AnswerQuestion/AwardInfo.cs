using System;
using System.Collections.Generic;
using ProtoBuf;

namespace AnswerQuestion
{
	// Token: 0x02000EE5 RID: 3813
	[global::ProtoBuf.ProtoContract(Name = "AwardInfo")]
	[Serializable]
	public class AwardInfo : global::ProtoBuf.IExtensible
	{
		// Token: 0x06008F03 RID: 36611 RVA: 0x0019130C File Offset: 0x0018F50C
		public AwardInfo()
		{
			// The lists are created here and have no setter, so deserialization adds items to
			// these instances; an absent repeated field leaves an empty list, never null.
			this._listDAward = new List<EverydayAward>();
			this._listSAward = new List<SundayAward>();
		}

		// Token: 0x17001F4D RID: 8013
		// (get) Token: 0x06008F04 RID: 36612 RVA: 0x0019134C File Offset: 0x0018F54C
		[global::ProtoBuf.ProtoMember(1, Name = "listDAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<EverydayAward> listDAward
		{
			// Read only; callers change the contents, and replacing the list is not possible.
			get
			{
				return this._listDAward;
			}
		}

		// Token: 0x17001F4E RID: 8014
		// (get) Token: 0x06008F05 RID: 36613 RVA: 0x00191364 File Offset: 0x0018F564
		[global::ProtoBuf.ProtoMember(2, Name = "listSAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SundayAward> listSAward
		{
			get
			{
				return this._listSAward;
			}
		}

		// Token: 0x17001F4F RID: 8015
		// (get) Token: 0x06008F06 RID: 36614 RVA: 0x0019137C File Offset: 0x0018F57C
		// (set) Token: 0x06008F07 RID: 36615 RVA: 0x000FB737 File Offset: 0x000F9937
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = "nRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRank
		{
			get
			{
				// Rank reads 0 when unset; check nRankSpecified to tell a sent 0 from a missing
				// rank.
				return this._nRank ?? 0;
			}
			set
			{
				this._nRank = new int?(value);
			}
		}

		/// <summary>
		/// Kept out of XML and designer views; it only tracks presence for protobuf.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRankSpecified
		{
			get
			{
				return this._nRank != null;
			}
			set
			{
				// Only acts when presence changes; turning it on without a value stores rank 0.
				bool flag = value == (this._nRank == null);
				if (flag)
				{
					this._nRank = (value ? new int?(this.nRank) : null);
				}
			}
		}

		private bool ShouldSerializenRank()
		{
			return this.nRankSpecified;
		}

		private void ResetnRank()
		{
			this.nRankSpecified = false;
		}

		// Token: 0x17001F51 RID: 8017
		// (get) Token: 0x06008F08 RID: 36616 RVA: 0x001913A4 File Offset: 0x0018F5A4
		// (set) Token: 0x06008F09 RID: 36617 RVA: 0x000FB75F File Offset: 0x000F995F
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = "strRankCondition", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strRankCondition
		{
			get
			{
				// Returns "" when unset and never null; check strRankConditionSpecified to tell an
				// unset value from a sent empty string.
				return this._strRankCondition ?? "";
			}
			set
			{
				// Assigning null here clears the field, so it is treated as not present.
				this._strRankCondition = value;
			}
		}

		// Token: 0x17001F52 RID: 8018
		// (get) Token: 0x06008F0A RID: 36618 RVA: 0x000FB769 File Offset: 0x000F9969
		// (set) Token: 0x06008F0B RID: 36619 RVA: 0x000FB781 File Offset: 0x000F9981
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool strRankConditionSpecified
		{
			get
			{
				return this._strRankCondition != null;
			}
			set
			{
				bool flag = value == (this._strRankCondition == null);
				if (flag)
				{
					// Turning presence on when unset stores "", so an empty string gets written.
					this._strRankCondition = (value ? this.strRankCondition : null);
				}
			}
		}

		// Token: 0x06008F0C RID: 36620 RVA: 0x000FB7A9 File Offset: 0x000F99A9
		private bool ShouldSerializestrRankCondition()
		{
			// protobuf-net looks this up by name to decide whether to write field 4.
			return this.strRankConditionSpecified;
		}

		// Token: 0x06008F0D RID: 36621 RVA: 0x000049CE File Offset: 0x00002BCE
		private void ResetstrRankCondition()
		{
			this.strRankConditionSpecified = false;
		}

		// Token: 0x06008F0E RID: 36622 RVA: 0x00191780 File Offset: 0x0018F980
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		// Token: 0x04007F93 RID: 32659
		private readonly List<EverydayAward> _listDAward;

		// Token: 0x04007F94 RID: 32660
		private readonly List<SundayAward> _listSAward;

		// Token: 0x04007F95 RID: 32661
		private int? _nRank;

		// Token: 0x04007F96 RID: 32662
		private string _strRankCondition;

		// Token: 0x04007F97 RID: 32663
		private global::ProtoBuf.IExtension extensionObject;
	}
}
