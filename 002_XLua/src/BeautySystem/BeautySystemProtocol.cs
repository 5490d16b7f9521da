/*
 * Defines protobuf-net message contracts. Each class maps its properties to numbered wire fields
 * and implements IExtensible, so fields not declared here are kept in an extension object on each
 * instance. Required scalars live in plain fields. Optional ones sit in nullable fields whose
 * getters fall back to 0, and whose XSpecified, ShouldSerializeX and ResetX members let the
 * serializer and callers tell "unset" apart from "zero". beauty_info is the shared record:
 * S_C_OpenBeautyPanel nests it as a list and S_C_reqBeautyMsg as a single value.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BeautySystem
{
	[ProtoContract(Name = "S_C_OpenBeautyPanel")]
	[Serializable]
	public class S_C_OpenBeautyPanel : IExtensible
	{
		/// <summary>
		/// Created once and exposed without a setter, so the list is never null. Deserialization
		/// fills this same instance, and callers add to it rather than replace it. An empty list
		/// writes nothing for field 1.
		/// </summary>
		private readonly List<beauty_info> _beautyList = new List<beauty_info>();

		[ProtoMember(1, Name = "beautyList", DataFormat = DataFormat.Default)]
		public List<beauty_info> beautyList
		{
			get
			{
				return this._beautyList;
			}
		}

		private IExtension extensionObject;

		/// <summary>
		/// Gives protobuf-net the storage for unrecognized fields. The helper creates the extension
		/// object on demand only when createIfMissing is true; otherwise it can return null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}


	[ProtoContract(Name = "beauty_info")]
	[Serializable]
	public class beauty_info : IExtensible
	{
		private int _nBeautyId;

		private int _bActivation;

		/// <summary>
		/// Null means the field was absent or was cleared. The public level property hides this by
		/// reading 0, so use levelSpecified to tell a real 0 from no value. _exp and _nCe follow
		/// the same scheme.
		/// </summary>
		private int? _level;

		private int? _exp;

		private int? _nCe;

		private readonly List<int> _friendId = new List<int>();

		/// <summary>
		/// IsRequired makes the serializer write this field even when it holds 0, so an id of 0
		/// still appears on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "nBeautyId", DataFormat = DataFormat.TwosComplement)]
		public int nBeautyId
		{
			get
			{
				return this._nBeautyId;
			}
			set
			{
				this._nBeautyId = value;
			}
		}

		[ProtoMember(2, IsRequired = true, Name = "bActivation", DataFormat = DataFormat.TwosComplement)]
		public int bActivation
		{
			get
			{
				return this._bActivation;
			}
			set
			{
				this._bActivation = value;
			}
		}

		/// <summary>
		/// Written only while ShouldSerializelevel returns true, which is whenever _level holds a
		/// value, including a 0 set through this property.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name = "level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get
			{
				int? level = this._level;
				int value = level.HasValue ? level.GetValueOrDefault() : 0;
				return value;
			}
			// Any assignment, even 0, marks the field as specified.
			set
			{
				beauty_info beauty_info = this;
				beauty_info._level = new int?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool levelSpecified
		{
			get
			{
				return this._level != null;
			}
			// Only a change of state does anything. Setting true when a value is already stored
			// keeps it (5 stays 5), and setting false when already null changes nothing.
			set
			{
				// flag is true when the request differs from the current state, for example value
				// true with _level null.
				bool flag = value == (this._level == null);
				if (flag)
				{
					beauty_info beauty_info = this;
					int? level;
					if (!value)
					{
						level = null;
					}
					else
					{
						// Turning the field on from null stores what the getter returns for null.
						// So levelSpecified = true on an empty instance leaves _level at 0.
						level = new int?(beauty_info.level);
					}
					beauty_info._level = level;
				}
			}
		}

		/// <summary>
		/// protobuf-net matches this private method by its ShouldSerialize-plus-member-name
		/// pattern. Renaming the property without renaming this method breaks the link.
		/// </summary>
		private bool ShouldSerializelevel()
		{
			return this.levelSpecified;
		}

		/// <summary>
		/// Clears the value back to null, so the field is omitted again on the next write.
		/// </summary>
		private void Resetlevel()
		{
			this.levelSpecified = false;
		}

		/// <summary>
		/// Same optional pattern as level, under field number 4. nCe below uses it under field 5.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = "exp", DataFormat = DataFormat.TwosComplement)]
		public int exp
		{
			get
			{
				int? exp = this._exp;
				int value = exp.HasValue ? exp.GetValueOrDefault() : 0;
				return value;
			}
			set
			{
				beauty_info beauty_info = this;
				beauty_info._exp = new int?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool expSpecified
		{
			get
			{
				return this._exp != null;
			}
			set
			{
				bool flag = value == (this._exp == null);
				if (flag)
				{
					beauty_info beauty_info = this;
					int? exp;
					if (!value)
					{
						exp = null;
					}
					else
					{
						exp = new int?(beauty_info.exp);
					}
					beauty_info._exp = exp;
				}
			}
		}

		private bool ShouldSerializeexp()
		{
			return this.expSpecified;
		}

		private void Resetexp()
		{
			this.expSpecified = false;
		}

		[ProtoMember(5, IsRequired = false, Name = "nCe", DataFormat = DataFormat.TwosComplement)]
		public int nCe
		{
			get
			{
				int? nCe = this._nCe;
				int value = nCe.HasValue ? nCe.GetValueOrDefault() : 0;
				return value;
			}
			set
			{
				beauty_info beauty_info = this;
				beauty_info._nCe = new int?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nCeSpecified
		{
			get
			{
				return this._nCe != null;
			}
			set
			{
				bool flag = value == (this._nCe == null);
				if (flag)
				{
					beauty_info beauty_info = this;
					int? nCe;
					if (!value)
					{
						nCe = null;
					}
					else
					{
						nCe = new int?(beauty_info.nCe);
					}
					beauty_info._nCe = nCe;
				}
			}
		}

		private bool ShouldSerializenCe()
		{
			return this.nCeSpecified;
		}

		private void ResetnCe()
		{
			this.nCeSpecified = false;
		}

		/// <summary>
		/// Repeated field 6. An empty list emits no entries. Each id is a TwosComplement varint, so
		/// a negative id costs ten bytes on the wire.
		/// </summary>
		[ProtoMember(6, Name = "friendId", DataFormat = DataFormat.TwosComplement)]
		public List<int> friendId
		{
			get
			{
				return this._friendId;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}


	[ProtoContract(Name = "C_S_UnLockBeauty")]
	[Serializable]
	public class C_S_UnLockBeauty : IExtensible
	{
		private int _nBeautyId;
		[ProtoMember(1, IsRequired = true, Name = "nBeautyId", DataFormat = DataFormat.TwosComplement)]
		public int nBeautyId
		{
			get
			{
				return this._nBeautyId;
			}
			set
			{
				this._nBeautyId = value;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "C_S_AddIntimacy")]
	[Serializable]
	public class C_S_AddIntimacy : IExtensible
	{
		private int _nBeautyId;
		[ProtoMember(1, IsRequired = true, Name = "nBeautyId", DataFormat = DataFormat.TwosComplement)]
		public int nBeautyId
		{
			get
			{
				return this._nBeautyId;
			}
			set
			{
				this._nBeautyId = value;
			}
		}

		/// <summary>
		/// Required bool: written even when false, so false is always present on the wire.
		/// </summary>
		private bool _bSelectAllSend;
		[ProtoMember(2, IsRequired = true, Name = "bSelectAllSend", DataFormat = DataFormat.Default)]
		public bool bSelectAllSend
		{
			get
			{
				return this._bSelectAllSend;
			}
			set
			{
				this._bSelectAllSend = value;
			}
		}

		/// <summary>
		/// Absent unless it is assigned or switched on through nItemIdSpecified. Readers get 0 when
		/// it is absent.
		/// </summary>
		private int? _nItemId;
		[ProtoMember(3, IsRequired = false, Name = "nItemId", DataFormat = DataFormat.TwosComplement)]
		public int nItemId
		{
			get
			{
				int? nItemId = this._nItemId;
				int value = nItemId.HasValue ? nItemId.GetValueOrDefault() : 0;
				return value;
			}
			set
			{
				C_S_AddIntimacy c_S_AddIntimacy = this;
				c_S_AddIntimacy._nItemId = new int?(value);
			}
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool nItemIdSpecified
		{
			get
			{
				return this._nItemId != null;
			}
			set
			{
				bool flag = value == (this._nItemId == null);
				if (flag)
				{
					C_S_AddIntimacy c_S_AddIntimacy = this;
					int? nItemId;
					if (!value)
					{
						nItemId = null;
					}
					else
					{
						nItemId = new int?(c_S_AddIntimacy.nItemId);
					}
					c_S_AddIntimacy._nItemId = nItemId;
				}
			}
		}
		private bool ShouldSerializenItemId()
		{
			return this.nItemIdSpecified;
		}
		private void ResetnItemId()
		{
			this.nItemIdSpecified = false;
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "C_S_UnlockFriend")]
	[Serializable]
	public class C_S_UnlockFriend : IExtensible
	{
		private int _nFriendId;
		[ProtoMember(1, IsRequired = true, Name = "nFriendId", DataFormat = DataFormat.TwosComplement)]
		public int nFriendId
		{
			get
			{
				return this._nFriendId;
			}
			set
			{
				this._nFriendId = value;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "S_C_reqBeautyMsg")]
	[Serializable]
	public class S_C_reqBeautyMsg : IExtensible
	{
		private bool _bSuccess;
		[ProtoMember(1, IsRequired = true, Name = "bSuccess", DataFormat = DataFormat.Default)]
		public bool bSuccess
		{
			get
			{
				return this._bSuccess;
			}
			set
			{
				this._bSuccess = value;
			}
		}

		/// <summary>
		/// Holds a single beauty_info record, not a list, and stays null until it is assigned.
		/// </summary>
		private beauty_info _beautyList;
		[ProtoMember(2, IsRequired = true, Name = "beautyList", DataFormat = DataFormat.Default)]
		public beauty_info beautyList
		{
			get
			{
				return this._beautyList;
			}
			set
			{
				this._beautyList = value;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
