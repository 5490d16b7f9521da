/*
 * Reply message for a ranking panel. It bundles a list of award ranges, a list of rank rows, a
 * remaining-time value, a description string and a SelfServerFirstPlayerImage as protobuf fields 1
 * to 5. The two lists exist from construction and have no setter, so protobuf-net fills them by
 * adding to the existing instances, in wire order.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "S_C_SelfServerActRankPanel")]
	public class S_C_SelfServerActRankPanel : IExtensible
	{
		/// <summary>
		/// Never null, so callers can add entries without checking first. An empty list puts
		/// nothing on the wire for field 1.
		/// </summary>
		private readonly List<SelfServerActRankAward> _awardList = new List<SelfServerActRankAward>();
		private readonly List<SelfServerActRankList> _rankList = new List<SelfServerActRankList>();
		private int _nRemainTime;
		private string _strDesc;
		private SelfServerFirstPlayerImage _image;

		[ProtoMember(1, Name = "awardList", DataFormat = DataFormat.Default)]
		public List<SelfServerActRankAward> awardList
		{
			get
			{
				return this._awardList;
			}
		}

		[ProtoMember(2, Name = "rankList", DataFormat = DataFormat.Default)]
		public List<SelfServerActRankList> rankList
		{
			get
			{
				return this._rankList;
			}
		}

		/// <summary>
		/// A plain varint, so a negative value takes ten bytes on the wire.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = "nRemainTime", DataFormat = DataFormat.TwosComplement)]
		public int nRemainTime
		{
			get
			{
				return this._nRemainTime;
			}
			set
			{
				this._nRemainTime = value;
			}
		}

		[ProtoMember(4, IsRequired = true, Name = "strDesc", DataFormat = DataFormat.Default)]
		public string strDesc
		{
			get
			{
				return this._strDesc;
			}
			set
			{
				this._strDesc = value;
			}
		}

		[ProtoMember(5, IsRequired = true, Name = "image", DataFormat = DataFormat.Default)]
		public SelfServerFirstPlayerImage image
		{
			get
			{
				return this._image;
			}
			set
			{
				this._image = value;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
