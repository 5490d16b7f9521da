using System;
using ProtoBuf;

namespace AnswerQuestion
{
	// Token: 0x02000EE7 RID: 3815
	[global::ProtoBuf.ProtoContract(Name = "RightNum")]
	[Serializable]
	public class RightNum : global::ProtoBuf.IExtensible
	{
		// Token: 0x06008F3E RID: 36670 RVA: 0x00049D58 File Offset: 0x00047F58
		public RightNum()
		{
		}

		// Token: 0x17001F5E RID: 8030
		// (get) Token: 0x06008F3F RID: 36671 RVA: 0x00191798 File Offset: 0x0018F998
		// (set) Token: 0x06008F40 RID: 36672 RVA: 0x00049D78 File Offset: 0x00047F78
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "nRight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRight
		{
			get
			{
				// Correct-answer count; reads 0 when unset, so check nRightSpecified to tell a
				// sent 0 from a missing value.
				return this._nRight ?? 0;
			}
			set
			{
				// Any assignment, 0 included, marks the field as present.
				this._nRight = new int?(value);
			}
		}

		// Token: 0x17001F5F RID: 8031
		// (get) Token: 0x06008F41 RID: 36673 RVA: 0x001917C0 File Offset: 0x0018F9C0
		// (set) Token: 0x06008F42 RID: 36674 RVA: 0x00049D92 File Offset: 0x00047F92
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool nRightSpecified
		{
			get
			{
				return this._nRight != null;
			}
			set
			{
				// Only changes presence when it differs from the current state; turning it on with
				// no value stores 0.
				bool flag = value == (this._nRight == null);
				if (flag)
				{
					this._nRight = (value ? new int?(this.nRight) : null);
				}
			}
		}

		// Token: 0x06008F43 RID: 36675 RVA: 0x000049BC File Offset: 0x00047BBC
		private bool ShouldSerializenRight()
		{
			// protobuf-net looks this up by name to decide whether to write field 1.
			return this.nRightSpecified;
		}

		// Token: 0x06008F44 RID: 36676 RVA: 0x000049CE File Offset: 0x00002BCE
		private void ResetnRight()
		{
			this.nRightSpecified = false;
		}

		// Token: 0x06008F45 RID: 36677 RVA: 0x00191804 File Offset: 0x0018FA04
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		// Token: 0x04007F9E RID: 32670
		private global::ProtoBuf.IExtension extensionObject;

		// Token: 0x04007F9F RID: 32671
		private int? _nRight;
	}
}
