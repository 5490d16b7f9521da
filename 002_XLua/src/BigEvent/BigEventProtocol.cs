/*
 * Declares two protobuf-net contracts. CloseAdvanceIcon carries one optional id using the
 * nullable-plus-Specified pattern, so an unset id reads 0 but is left off the wire.
 * BigEventCountDown carries two required integers that are always written. Both keep unknown
 * fields in an extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BigEvent
{
	[ProtoContract(Name = "CloseAdvanceIcon")]
	[Serializable]
	public class CloseAdvanceIcon : IExtensible
	{
		/// <summary>
		/// Null until assigned. ShouldSerializenCloseId then returns false, so the message
		/// serializes with no fields at all.
		/// </summary>
		private int? _nCloseId;

		[ProtoMember(1, IsRequired = false, Name = "nCloseId", DataFormat = DataFormat.TwosComplement)]
		public int nCloseId
		{
			get
			{
				int? nCloseId = this._nCloseId;
				int value = nCloseId.HasValue ? nCloseId.GetValueOrDefault() : 0;
				return value;
			}
			set
			{
				CloseAdvanceIcon closeAdvanceIcon = this;
				closeAdvanceIcon._nCloseId = new int?(value);
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nCloseIdSpecified
		{
			get
			{
				return this._nCloseId != null;
			}
			set
			{
				// Acts only when the requested state differs from the current one. True on a null
				// field stores 0, false on a set field clears it, and anything else leaves the
				// value alone.
				bool flag = value == (this._nCloseId == null);
				if (flag)
				{
					CloseAdvanceIcon closeAdvanceIcon = this;
					int? nCloseId;
					if (!value)
					{
						nCloseId = null;
					}
					else
					{
						nCloseId = new int?(closeAdvanceIcon.nCloseId);
					}
					closeAdvanceIcon._nCloseId = nCloseId;
				}
			}
		}

		private bool ShouldSerializenCloseId()
		{
			return this.nCloseIdSpecified;
		}

		private void ResetnCloseId()
		{
			this.nCloseIdSpecified = false;
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}


	[ProtoContract(Name = "BigEventCountDown")]
	[Serializable]
	public class BigEventCountDown : IExtensible
	{
		private int _nUIID;

		private int _nCountDown;

		/// <summary>
		/// Both fields are required TwosComplement varints. A countdown of 0 is still sent, and a
		/// negative value takes ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "nUIID", DataFormat = DataFormat.TwosComplement)]
		public int nUIID
		{
			get
			{
				return this._nUIID;
			}
			set
			{
				this._nUIID = value;
			}
		}

		[ProtoMember(2, IsRequired = true, Name = "nCountDown", DataFormat = DataFormat.TwosComplement)]
		public int nCountDown
		{
			get
			{
				return this._nCountDown;
			}
			set
			{
				this._nCountDown = value;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
