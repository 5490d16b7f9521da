/*
 * One award entry: a rank range from iRankMin to iRankMax, a list of ItemNode items, and two
 * optional integers, iLimit and bIsGet. The optional integers are backed by nullable fields so
 * that "never set" differs from 0. The int property reads 0 when the field is unset, and the
 * matching Specified property reports whether it is present. The private ShouldSerialize and Reset
 * methods let protobuf-net leave out an unset field and clear it.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
using CommonSpace;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "SelfServerActRankAward")]
	public class SelfServerActRankAward : IExtensible
	{
		private int _iRankMin;
		private int _iRankMax;
		private readonly List<ItemNode> _itemList = new List<ItemNode>();

		[ProtoMember(1, IsRequired = true, Name = "iRankMin", DataFormat = DataFormat.TwosComplement)]
		public int iRankMin
		{
			get
			{
				return this._iRankMin;
			}
			set
			{
				this._iRankMin = value;
			}
		}

		[ProtoMember(2, IsRequired = true, Name = "iRankMax", DataFormat = DataFormat.TwosComplement)]
		public int iRankMax
		{
			get
			{
				return this._iRankMax;
			}
			set
			{
				this._iRankMax = value;
			}
		}

		[ProtoMember(3, Name = "itemList", DataFormat = DataFormat.Default)]
		public List<ItemNode> itemList
		{
			get
			{
				return this._itemList;
			}
		}

		/// <summary>
		/// Null means absent. Assigning iLimit any value, including 0, makes it present.
		/// </summary>
		private int? _iLimit;
		[ProtoMember(4, IsRequired = false, Name = "iLimit", DataFormat = DataFormat.TwosComplement)]
		public int iLimit
		{
			get
			{
				return this._iLimit.GetValueOrDefault();
			}
			set
			{
				this._iLimit = value;
			}
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool iLimitSpecified
		{
			get
			{
				return this._iLimit != null;
			}
			set
			{
				// Changes the field only when the requested presence differs from the current one.
				// With _iLimit null, setting true stores 0, which is iLimit's default. With
				// _iLimit 7, setting false stores null, and setting true leaves 7.
				bool flag = value == (this._iLimit == null);
				if (flag)
				{
					this._iLimit = (value ? new int?(this.iLimit) : default(int?));
				}
			}
		}
		private bool ShouldSerializeiLimit()
		{
			return this.iLimitSpecified;
		}
		private void ResetiLimit()
		{
			this.iLimitSpecified = false;
		}

		/// <summary>
		/// Uses the same presence scheme as _iLimit, and bIsGet reads 0 while absent.
		/// </summary>
		private int? _bIsGet;
		[ProtoMember(5, IsRequired = false, Name = "bIsGet", DataFormat = DataFormat.TwosComplement)]
		public int bIsGet
		{
			get
			{
				return this._bIsGet.GetValueOrDefault();
			}
			set
			{
				this._bIsGet = value;
			}
		}
		[Browsable(false)]
		[XmlIgnore]
		public bool bIsGetSpecified
		{
			get
			{
				return this._bIsGet != null;
			}
			set
			{
				bool flag = value == (this._bIsGet == null);
				if (flag)
				{
					this._bIsGet = (value ? new int?(this.bIsGet) : default(int?));
				}
			}
		}
		private bool ShouldSerializebIsGet()
		{
			return this.bIsGetSpecified;
		}
		private void ResetbIsGet()
		{
			this.bIsGetSpecified = false;
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
