using System;
using ProtoBuf;

namespace AnswerQuestion
{
	// Token: 0x02000EE6 RID: 3814
	[global::ProtoBuf.ProtoContract(Name = "GiftInfo")]
	[Serializable]
	public class GiftInfo : global::ProtoBuf.IExtensible
	{
		// Token: 0x06008F13 RID: 36627 RVA: 0x00049D58 File Offset: 0x00047F58
		public GiftInfo()
		{
		}

		// Token: 0x17001F50 RID: 8016
		// (get) Token: 0x06008F14 RID: 36628 RVA: 0x000FB73C File Offset: 0x000F993C
		// (set) Token: 0x06008F15 RID: 36629 RVA: 0x000FB7B8 File Offset: 0x000F99B8
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "nNeedRightOfKing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nNeedRightOfKing
		{
			get
			{
				// An unset field reads as 0, so a getter value of 0 cannot tell "sent as zero"
				// from "never sent"; check nNeedRightOfKingSpecified for that.
				return this._nNeedRightOfKing ?? 0;
			}
			set
			{
				// Any assignment, including 0, marks the field as present, so it will be written
				// on serialization.
				this._nNeedRightOfKing = new int?(value);
			}
		}

		// Token: 0x17001F51 RID: 8017
		// (get) Token: 0x06008F16 RID: 36630 RVA: 0x001914C0 File Offset: 0x0018F6C0
		// (set) Token: 0x06008F17 RID: 36631 RVA: 0x000FB7E0 File Offset: 0x000F99E0
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nNeedRightOfKingSpecified
		{
			get
			{
				return this._nNeedRightOfKing != null;
			}
			set
			{
				// Only acts when the requested state differs from the current one; setting true on
				// a set field keeps its value, and setting false on an unset field does nothing.
				bool flag = value == (this._nNeedRightOfKing == null);
				if (flag)
				{
					// Turning presence on without a value stores the getter's default, so the
					// field becomes present with value 0.
					this._nNeedRightOfKing = (value ? new int?(this.nNeedRightOfKing) : null);
				}
			}
		}

		/// <summary>
		/// protobuf-net finds this method by name and calls it to decide whether to write field 1;
		/// an unset field is left off the wire.
		/// </summary>
		private bool ShouldSerializenNeedRightOfKing()
		{
			return this.nNeedRightOfKingSpecified;
		}

		// Token: 0x06008F19 RID: 36633 RVA: 0x000049CE File Offset: 0x00002BCE
		private void ResetnNeedRightOfKing()
		{
			// protobuf-net finds this by name to clear the field, which makes it unset again
			// rather than zero.
			this.nNeedRightOfKingSpecified = false;
		}

		// Token: 0x17001F52 RID: 8018
		// (get) Token: 0x06008F1A RID: 36634 RVA: 0x00191504 File Offset: 0x0018F704
		// (set) Token: 0x06008F1B RID: 36635 RVA: 0x000FB7FE File Offset: 0x000F99FE
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "nNeedRightOfGod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nNeedRightOfGod
		{
			get
			{
				// As with field 1, an unset value reads as 0; use nNeedRightOfGodSpecified to tell
				// it apart from a sent 0.
				return this._nNeedRightOfGod ?? 0;
			}
			set
			{
				this._nNeedRightOfGod = new int?(value);
			}
		}

		// Token: 0x17001F53 RID: 8019
		// (get) Token: 0x06008F1C RID: 36636 RVA: 0x0019152C File Offset: 0x0018F72C
		// (set) Token: 0x06008F1D RID: 36637 RVA: 0x000FB826 File Offset: 0x000F9A26
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool nNeedRightOfGodSpecified
		{
			get
			{
				return this._nNeedRightOfGod != null;
			}
			set
			{
				bool flag = value == (this._nNeedRightOfGod == null);
				if (flag)
				{
					// Setting presence to true on an unset field stores 0.
					this._nNeedRightOfGod = (value ? new int?(this.nNeedRightOfGod) : null);
				}
			}
		}

		// Token: 0x06008F1E RID: 36638 RVA: 0x000FB853 File Offset: 0x000F9A53
		private bool ShouldSerializenNeedRightOfGod()
		{
			return this.nNeedRightOfGodSpecified;
		}

		// Token: 0x06008F1F RID: 36639 RVA: 0x000049CE File Offset: 0x00002BCE
		private void ResetnNeedRightOfGod()
		{
			this.nNeedRightOfGodSpecified = false;
		}

		// Token: 0x17001F54 RID: 8020
		// (get) Token: 0x06008F20 RID: 36640 RVA: 0x00191570 File Offset: 0x0018F770
		// (set) Token: 0x06008F21 RID: 36641 RVA: 0x000FB871 File Offset: 0x000F9A71
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "nStateOfKing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nStateOfKing
		{
			get
			{
				// Field 3 reads 0 when unset; nStateOfKingSpecified tells whether it arrived.
				return this._nStateOfKing ?? 0;
			}
			set
			{
				this._nStateOfKing = new int?(value);
			}
		}

		// Token: 0x17001F55 RID: 8021
		// (get) Token: 0x06008F22 RID: 36642 RVA: 0x00191598 File Offset: 0x0018F798
		// (set) Token: 0x06008F23 RID: 36643 RVA: 0x000FB899 File Offset: 0x000F9A99
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool nStateOfKingSpecified
		{
			get
			{
				return this._nStateOfKing != null;
			}
			set
			{
				bool flag = value == (this._nStateOfKing == null);
				if (flag)
				{
					this._nStateOfKing = (value ? new int?(this.nStateOfKing) : null);
				}
			}
		}

		// Token: 0x06008F24 RID: 36644 RVA: 0x000FB8C6 File Offset: 0x000F9AC6
		private bool ShouldSerializenStateOfKing()
		{
			return this.nStateOfKingSpecified;
		}

		// Token: 0x06008F25 RID: 36645 RVA: 0x000049CE File Offset: 0x00002BCE
		private void ResetnStateOfKing()
		{
			this.nStateOfKingSpecified = false;
		}

		// Token: 0x17001F56 RID: 8022
		// (get) Token: 0x06008F26 RID: 36646 RVA: 0x001915DC File Offset: 0x0018F7DC
		// (set) Token: 0x06008F27 RID: 36647 RVA: 0x000FB8E4 File Offset: 0x000F9AE4
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "nStateOfGod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nStateOfGod
		{
			get
			{
				// Field 4 reads 0 when unset; nStateOfGodSpecified tells whether it arrived.
				return this._nStateOfGod ?? 0;
			}
			set
			{
				this._nStateOfGod = new int?(value);
			}
		}

		// Token: 0x17001F57 RID: 8023
		// (get) Token: 0x06008F28 RID: 36648 RVA: 0x00191604 File Offset: 0x0018F804
		// (set) Token: 0x06008F29 RID: 36649 RVA: 0x000FB90C File Offset: 0x000F9B0C
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nStateOfGodSpecified
		{
			get
			{
				return this._nStateOfGod != null;
			}
			set
			{
				bool flag = value == (this._nStateOfGod == null);
				if (flag)
				{
					this._nStateOfGod = (value ? new int?(this.nStateOfGod) : null);
				}
			}
		}

		// Token: 0x06008F2A RID: 36650 RVA: 0x000FB939 File Offset: 0x000F9B39
		private bool ShouldSerializenStateOfGod()
		{
			return this.nStateOfGodSpecified;
		}

		// Token: 0x06008F2B RID: 36651 RVA: 0x000049CE File Offset: 0x00002BCE
		private void ResetnStateOfGod()
		{
			this.nStateOfGodSpecified = false;
		}

		// Token: 0x17001F58 RID: 8024
		// (get) Token: 0x06008F2C RID: 36652 RVA: 0x00191648 File Offset: 0x0018F848
		// (set) Token: 0x06008F2D RID: 36653 RVA: 0x000FB8E4 File Offset: 0x000F9AE4
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "nAlreadyRight", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RightNum nAlreadyRight
		{
			get
			{
				// Unlike the int fields, this message field has no default object and no Specified
				// flag; it is null when absent, so callers must check for null before reading
				// nRight.
				return this._nAlreadyRight;
			}
			set
			{
				this._nAlreadyRight = value;
			}
		}

		// Token: 0x17001F59 RID: 8025
		// (get) Token: 0x06008F2E RID: 36654 RVA: 0x00191660 File Offset: 0x0018F860
		// (set) Token: 0x06008F2F RID: 36655 RVA: 0x000FB952 File Offset: 0x000F9B52
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "nKingItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nKingItem
		{
			get
			{
				// Field 6 reads 0 when unset; nKingItemSpecified tells whether it arrived.
				return this._nKingItem ?? 0;
			}
			set
			{
				this._nKingItem = new int?(value);
			}
		}

		// Token: 0x17001F5A RID: 8026
		// (get) Token: 0x06008F30 RID: 36656 RVA: 0x00191688 File Offset: 0x0018F888
		// (set) Token: 0x06008F31 RID: 36657 RVA: 0x000FB97A File Offset: 0x000F9B7A
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nKingItemSpecified
		{
			get
			{
				return this._nKingItem != null;
			}
			set
			{
				bool flag = value == (this._nKingItem == null);
				if (flag)
				{
					this._nKingItem = (value ? new int?(this.nKingItem) : null);
				}
			}
		}

		// Token: 0x06008F32 RID: 36658 RVA: 0x000FB9A7 File Offset: 0x000F9BA7
		private bool ShouldSerializenKingItem()
		{
			return this.nKingItemSpecified;
		}

		// Token: 0x06008F33 RID: 36659 RVA: 0x000049CE File Offset: 0x00002BCE
		private void ResetnKingItem()
		{
			this.nKingItemSpecified = false;
		}

		// Token: 0x17001F5B RID: 8027
		// (get) Token: 0x06008F34 RID: 36660 RVA: 0x001916D0 File Offset: 0x0018F8D0
		// (set) Token: 0x06008F35 RID: 36661 RVA: 0x000FB9BF File Offset: 0x000F9BBF
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "nGodItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nGodItem
		{
			get
			{
				// Field 7 reads 0 when unset; nGodItemSpecified tells whether it arrived.
				return this._nGodItem ?? 0;
			}
			set
			{
				this._nGodItem = new int?(value);
			}
		}

		// Token: 0x17001F5C RID: 8028
		// (get) Token: 0x06008F36 RID: 36662 RVA: 0x001916F8 File Offset: 0x0018F8F8
		// (set) Token: 0x06008F37 RID: 36663 RVA: 0x000FB9E7 File Offset: 0x000F9BE7
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool nGodItemSpecified
		{
			get
			{
				return this._nGodItem != null;
			}
			set
			{
				bool flag = value == (this._nGodItem == null);
				if (flag)
				{
					this._nGodItem = (value ? new int?(this.nGodItem) : null);
				}
			}
		}

		// Token: 0x06008F38 RID: 36664 RVA: 0x000FBA14 File Offset: 0x000F9C14
		private bool ShouldSerializenGodItem()
		{
			return this.nGodItemSpecified;
		}

		// Token: 0x06008F39 RID: 36665 RVA: 0x000049CE File Offset: 0x00002BCE
		private void ResetnGodItem()
		{
			this.nGodItemSpecified = false;
		}

		// Token: 0x06008F3A RID: 36666 RVA: 0x0019174C File Offset: 0x0018F94C
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Keeps fields with unknown tag numbers, which lets data from a newer schema survive a
			// read and write round trip.
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		// Token: 0x04007F97 RID: 32663
		private global::ProtoBuf.IExtension extensionObject;

		// Token: 0x04007F98 RID: 32664
		private int? _nNeedRightOfKing;

		// Token: 0x04007F99 RID: 32665
		private int? _nNeedRightOfGod;

		// Token: 0x04007F9A RID: 32666
		private int? _nStateOfKing;

		// Token: 0x04007F9B RID: 32667
		private int? _nStateOfGod;

		/// <summary>
		/// Null means field 5 was not sent; the serializer skips it when null.
		/// </summary>
		private RightNum _nAlreadyRight;

		// Token: 0x04007F9C RID: 32668
		private int? _nKingItem;

		// Token: 0x04007F9D RID: 32669
		private int? _nGodItem;
	}
}
