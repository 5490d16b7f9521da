/*
 * Declares two protobuf-net message contracts. S_C_DeathLifeInfo carries a repeated list of
 * DeathLifeInfo entries, a required bool and two optional fields; DeathLifeInfo carries two
 * required ints and one optional int. Optional values are kept as a nullable int or a nullable
 * string, so an unset value can be told apart from 0 or an empty string. Each optional value has a
 * companion Specified property plus ShouldSerialize and Reset methods, and all of them read or
 * change that same backing field. Every member first defers to a static delegate when one is
 * installed and otherwise runs its own field logic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using XLua;

namespace DeathRelive
{
	/// <summary>
	/// Only the tag numbers and formats below affect the binary layout; the Name strings are schema
	/// labels.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "S_C_DeathLifeInfo")]
	[global::System.Serializable]
	public class S_C_DeathLifeInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The list is created first, so the constructor delegate, when present, and the
		/// deserializer both find a non-null list to work with.
		/// </summary>
		public S_C_DeathLifeInfo()
		{
			this._DeathLifgeList = new List<DeathLifeInfo>();
			Action<S_C_DeathLifeInfo> action = S_C_DeathLifeInfo._c__Hotfix0_ctor;
			if (action != null)
			{
				action(this);
			}
		}

		/// <summary>
		/// Tag 1 is repeated and has no setter, so decoded DeathLifeInfo entries are appended to
		/// the list made in the constructor. A message with no entries yields an empty list, not
		/// null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name = "DeathLifgeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DeathLifeInfo> DeathLifgeList
		{
			get
			{
				Func<S_C_DeathLifeInfo, List<DeathLifeInfo>> hotfix__Hotfix0_get_DeathLifgeList = S_C_DeathLifeInfo.__Hotfix0_get_DeathLifgeList;
				List<DeathLifeInfo> result;
				if (hotfix__Hotfix0_get_DeathLifgeList != null)
				{
					result = hotfix__Hotfix0_get_DeathLifgeList(this);
				}
				else
				{
					result = this._DeathLifgeList;
				}
				return result;
			}
		}

		/// <summary>
		/// Tag 2 is required, so it is written even when false. On a fresh instance the backing
		/// field is false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "bFreeRelife", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bFreeRelife
		{
			get
			{
				Func<S_C_DeathLifeInfo, bool> hotfix__Hotfix0_get_bFreeRelife = S_C_DeathLifeInfo.__Hotfix0_get_bFreeRelife;
				bool result;
				if (hotfix__Hotfix0_get_bFreeRelife != null)
				{
					result = hotfix__Hotfix0_get_bFreeRelife(this);
				}
				else
				{
					result = this._bFreeRelife;
				}
				return result;
			}
			set
			{
				Action<S_C_DeathLifeInfo, bool> hotfix__Hotfix0_set_bFreeRelife = S_C_DeathLifeInfo.__Hotfix0_set_bFreeRelife;
				if (hotfix__Hotfix0_set_bFreeRelife != null)
				{
					hotfix__Hotfix0_set_bFreeRelife(this, value);
				}
				else
				{
					this._bFreeRelife = value;
				}
			}
		}

		/// <summary>
		/// Tag 3 is optional and backed by a nullable int. The getter turns an unset field into 0,
		/// so reading this property alone cannot distinguish "never set" from "set to 0";
		/// nKilledCountrySpecified makes that distinction.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "nKilledCountry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nKilledCountry
		{
			get
			{
				Func<S_C_DeathLifeInfo, int> hotfix__Hotfix0_get_nKilledCountry = S_C_DeathLifeInfo.__Hotfix0_get_nKilledCountry;
				int result;
				if (hotfix__Hotfix0_get_nKilledCountry != null)
				{
					result = hotfix__Hotfix0_get_nKilledCountry(this);
				}
				else
				{
					int? num = this._nKilledCountry;
					result = ((num != null) ? num.GetValueOrDefault() : 0);
				}
				return result;
			}
			set
			{
				Action<S_C_DeathLifeInfo, int> hotfix__Hotfix0_set_nKilledCountry = S_C_DeathLifeInfo.__Hotfix0_set_nKilledCountry;
				if (hotfix__Hotfix0_set_nKilledCountry != null)
				{
					hotfix__Hotfix0_set_nKilledCountry(this, value);
				}
				else
				{
					// Any assignment through this setter, including 0, marks the field as present,
					// so it is serialized from then on.
					this._nKilledCountry = new int?(value);
				}
			}
		}

		/// <summary>
		/// Browsable(false) and XmlIgnore hide this flag from property grids and from
		/// XmlSerializer. It only reports or toggles whether _nKilledCountry holds a value.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool nKilledCountrySpecified
		{
			get
			{
				Func<S_C_DeathLifeInfo, bool> hotfix__Hotfix0_get_nKilledCountrySpecified = S_C_DeathLifeInfo.__Hotfix0_get_nKilledCountrySpecified;
				bool result;
				if (hotfix__Hotfix0_get_nKilledCountrySpecified != null)
				{
					result = hotfix__Hotfix0_get_nKilledCountrySpecified(this);
				}
				else
				{
					result = (this._nKilledCountry != null);
				}
				return result;
			}
			set
			{
				Action<S_C_DeathLifeInfo, bool> hotfix__Hotfix0_set_nKilledCountrySpecified = S_C_DeathLifeInfo.__Hotfix0_set_nKilledCountrySpecified;
				if (hotfix__Hotfix0_set_nKilledCountrySpecified != null)
				{
					hotfix__Hotfix0_set_nKilledCountrySpecified(this, value);
				}
				else if (value == (this._nKilledCountry == null))
				{
					// This branch runs only when the requested state differs from the current one.
					// With the field null, setting true passes the test (true == true) and stores
					// nKilledCountry, which is 0 through the plain getter. Setting true again
					// fails the test (true == false) and keeps the value. Setting false on a
					// present value clears it to null. The value is read through the property, so
					// an installed getter delegate supplies what gets stored.
					this._nKilledCountry = (value ? new int?(this.nKilledCountry) : null);
				}
			}
		}

		/// <summary>
		/// The method follows the ShouldSerialize naming pattern that protobuf-net and
		/// System.ComponentModel recognise by name, so renaming it changes how tag 3 is handled. It
		/// reports presence through the Specified property, so a delegate installed on that
		/// property also changes this result.
		/// </summary>
		private bool ShouldSerializenKilledCountry()
		{
			Func<S_C_DeathLifeInfo, bool> hotfix__Hotfix0_ShouldSerializenKilledCountry = S_C_DeathLifeInfo.__Hotfix0_ShouldSerializenKilledCountry;
			bool result;
			if (hotfix__Hotfix0_ShouldSerializenKilledCountry != null)
			{
				result = hotfix__Hotfix0_ShouldSerializenKilledCountry(this);
			}
			else
			{
				result = this.nKilledCountrySpecified;
			}
			return result;
		}

		/// <summary>
		/// Clears the optional value through the Specified setter. Afterwards the field is null,
		/// the getter reports 0 and tag 3 is no longer serialized.
		/// </summary>
		private void ResetnKilledCountry()
		{
			Action<S_C_DeathLifeInfo> hotfix__Hotfix0_ResetnKilledCountry = S_C_DeathLifeInfo.__Hotfix0_ResetnKilledCountry;
			if (hotfix__Hotfix0_ResetnKilledCountry != null)
			{
				hotfix__Hotfix0_ResetnKilledCountry(this);
			}
			else
			{
				this.nKilledCountrySpecified = false;
			}
		}

		/// <summary>
		/// Tag 4 is optional and stored as a string reference, where null means absent. The getter
		/// substitutes an empty string for null, so callers get null back only if a getter delegate
		/// returns it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "nKilledName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string nKilledName
		{
			get
			{
				Func<S_C_DeathLifeInfo, string> hotfix__Hotfix0_get_nKilledName = S_C_DeathLifeInfo.__Hotfix0_get_nKilledName;
				string result;
				if (hotfix__Hotfix0_get_nKilledName != null)
				{
					result = hotfix__Hotfix0_get_nKilledName(this);
				}
				else
				{
					result = (this._nKilledName ?? "");
				}
				return result;
			}
			set
			{
				Action<S_C_DeathLifeInfo, string> hotfix__Hotfix0_set_nKilledName = S_C_DeathLifeInfo.__Hotfix0_set_nKilledName;
				if (hotfix__Hotfix0_set_nKilledName != null)
				{
					hotfix__Hotfix0_set_nKilledName(this, value);
				}
				else
				{
					// Assigning null makes tag 4 absent again, while assigning an empty string
					// marks it present. So "" and null serialize differently, even though the
					// plain getter returns "" for both.
					this._nKilledName = value;
				}
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool nKilledNameSpecified
		{
			get
			{
				Func<S_C_DeathLifeInfo, bool> hotfix__Hotfix0_get_nKilledNameSpecified = S_C_DeathLifeInfo.__Hotfix0_get_nKilledNameSpecified;
				bool result;
				if (hotfix__Hotfix0_get_nKilledNameSpecified != null)
				{
					result = hotfix__Hotfix0_get_nKilledNameSpecified(this);
				}
				else
				{
					result = (this._nKilledName != null);
				}
				return result;
			}
			set
			{
				Action<S_C_DeathLifeInfo, bool> hotfix__Hotfix0_set_nKilledNameSpecified = S_C_DeathLifeInfo.__Hotfix0_set_nKilledNameSpecified;
				if (hotfix__Hotfix0_set_nKilledNameSpecified != null)
				{
					hotfix__Hotfix0_set_nKilledNameSpecified(this, value);
				}
				else if (value == (this._nKilledName == null))
				{
					// The toggle rule matches nKilledCountrySpecified. With the field null,
					// setting true stores nKilledName, which the getter turns into "", so the
					// field becomes present with an empty value. Setting false on a present value
					// drops it to null, and a request equal to the current state changes nothing.
					this._nKilledName = (value ? this.nKilledName : null);
				}
			}
		}

		/// <summary>
		/// Presence test for tag 4, answered through nKilledNameSpecified and the same naming
		/// pattern as ShouldSerializenKilledCountry.
		/// </summary>
		private bool ShouldSerializenKilledName()
		{
			Func<S_C_DeathLifeInfo, bool> hotfix__Hotfix0_ShouldSerializenKilledName = S_C_DeathLifeInfo.__Hotfix0_ShouldSerializenKilledName;
			bool result;
			if (hotfix__Hotfix0_ShouldSerializenKilledName != null)
			{
				result = hotfix__Hotfix0_ShouldSerializenKilledName(this);
			}
			else
			{
				result = this.nKilledNameSpecified;
			}
			return result;
		}

		/// <summary>
		/// Drops tag 4 to null through the Specified setter, after which the getter returns an
		/// empty string.
		/// </summary>
		private void ResetnKilledName()
		{
			Action<S_C_DeathLifeInfo> hotfix__Hotfix0_ResetnKilledName = S_C_DeathLifeInfo.__Hotfix0_ResetnKilledName;
			if (hotfix__Hotfix0_ResetnKilledName != null)
			{
				hotfix__Hotfix0_ResetnKilledName(this);
			}
			else
			{
				this.nKilledNameSpecified = false;
			}
		}

		/// <summary>
		/// Returns the store for unrecognised fields of this message. Without a delegate, the store
		/// is kept in extensionObject and created only when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			Func<S_C_DeathLifeInfo, bool, global::ProtoBuf.IExtension> hotfix = S_C_DeathLifeInfo.__Hotfix0_GetExtensionObject;
			if (hotfix != null)
			{
				return hotfix(this, createIfMissing);
			}
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// The list reference is readonly, so it is fixed after construction and only its contents
		/// change.
		/// </summary>
		private readonly List<DeathLifeInfo> _DeathLifgeList;

		private bool _bFreeRelife;

		/// <summary>
		/// Null means tag 3 is absent; any value, including 0, means present.
		/// </summary>
		private int? _nKilledCountry;

		/// <summary>
		/// Null means tag 4 is absent; an empty string counts as present.
		/// </summary>
		private string _nKilledName;

		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// These static delegate slots are null unless assigned elsewhere, and each overrides one
		/// member for every instance. The Specified, ShouldSerialize and Reset slots are separate
		/// from the value getters and setters, so overriding one does not change the others.
		/// </summary>
		private static Action<S_C_DeathLifeInfo> _c__Hotfix0_ctor;

		private static Func<S_C_DeathLifeInfo, List<DeathLifeInfo>> __Hotfix0_get_DeathLifgeList;

		private static Func<S_C_DeathLifeInfo, bool> __Hotfix0_get_bFreeRelife;

		private static Action<S_C_DeathLifeInfo, bool> __Hotfix0_set_bFreeRelife;

		private static Func<S_C_DeathLifeInfo, int> __Hotfix0_get_nKilledCountry;

		private static Action<S_C_DeathLifeInfo, int> __Hotfix0_set_nKilledCountry;

		private static Func<S_C_DeathLifeInfo, bool> __Hotfix0_get_nKilledCountrySpecified;

		private static Action<S_C_DeathLifeInfo, bool> __Hotfix0_set_nKilledCountrySpecified;

		private static Func<S_C_DeathLifeInfo, bool> __Hotfix0_ShouldSerializenKilledCountry;

		private static Action<S_C_DeathLifeInfo> __Hotfix0_ResetnKilledCountry;

		private static Func<S_C_DeathLifeInfo, string> __Hotfix0_get_nKilledName;

		private static Action<S_C_DeathLifeInfo, string> __Hotfix0_set_nKilledName;

		private static Func<S_C_DeathLifeInfo, bool> __Hotfix0_get_nKilledNameSpecified;

		private static Action<S_C_DeathLifeInfo, bool> __Hotfix0_set_nKilledNameSpecified;

		private static Func<S_C_DeathLifeInfo, bool> __Hotfix0_ShouldSerializenKilledName;

		private static Action<S_C_DeathLifeInfo> __Hotfix0_ResetnKilledName;

		private static Func<S_C_DeathLifeInfo, bool, global::ProtoBuf.IExtension> __Hotfix0_GetExtensionObject;
	}

	/// <summary>
	/// One entry of the repeated tag 1 list in S_C_DeathLifeInfo, with two required ints and one
	/// optional int.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "DeathLifeInfo")]
	[global::System.Serializable]
	public class DeathLifeInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// There is no collection to create here, so the constructor only runs the constructor
		/// delegate when one is installed.
		/// </summary>
		public DeathLifeInfo()
		{
			Action<DeathLifeInfo> action = DeathLifeInfo._c__Hotfix0_ctor;
			if (action != null)
			{
				action(this);
			}
		}

		/// <summary>
		/// Tags 1 and 2 are required and TwosComplement-encoded. Both are always written, even at
		/// 0, and each negative value costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nDeathTypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nDeathTypeId
		{
			get
			{
				Func<DeathLifeInfo, int> hotfix__Hotfix0_get_nDeathTypeId = DeathLifeInfo.__Hotfix0_get_nDeathTypeId;
				int num;
				if (hotfix__Hotfix0_get_nDeathTypeId != null)
				{
					num = hotfix__Hotfix0_get_nDeathTypeId(this);
				}
				else
				{
					num = this._nDeathTypeId;
				}
				return num;
			}
			set
			{
				Action<DeathLifeInfo, int> hotfix__Hotfix0_set_nDeathTypeId = DeathLifeInfo.__Hotfix0_set_nDeathTypeId;
				if (hotfix__Hotfix0_set_nDeathTypeId != null)
				{
					hotfix__Hotfix0_set_nDeathTypeId(this, value);
				}
				else
				{
					this._nDeathTypeId = value;
				}
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "nRemainFreeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRemainFreeNum
		{
			get
			{
				Func<DeathLifeInfo, int> hotfix__Hotfix0_get_nRemainFreeNum = DeathLifeInfo.__Hotfix0_get_nRemainFreeNum;
				int num;
				if (hotfix__Hotfix0_get_nRemainFreeNum != null)
				{
					num = hotfix__Hotfix0_get_nRemainFreeNum(this);
				}
				else
				{
					num = this._nRemainFreeNum;
				}
				return num;
			}
			set
			{
				Action<DeathLifeInfo, int> hotfix__Hotfix0_set_nRemainFreeNum = DeathLifeInfo.__Hotfix0_set_nRemainFreeNum;
				if (hotfix__Hotfix0_set_nRemainFreeNum != null)
				{
					hotfix__Hotfix0_set_nRemainFreeNum(this, value);
				}
				else
				{
					this._nRemainFreeNum = value;
				}
			}
		}

		/// <summary>
		/// Tag 3 is optional. Reading an unset value yields 0, and any write through the setter,
		/// including 0, makes it present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "nUsedNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nUsedNum
		{
			get
			{
				Func<DeathLifeInfo, int> hotfix__Hotfix0_get_nUsedNum = DeathLifeInfo.__Hotfix0_get_nUsedNum;
				int result;
				if (hotfix__Hotfix0_get_nUsedNum != null)
				{
					result = hotfix__Hotfix0_get_nUsedNum(this);
				}
				else
				{
					int? num = this._nUsedNum;
					result = ((num != null) ? num.GetValueOrDefault() : 0);
				}
				return result;
			}
			set
			{
				Action<DeathLifeInfo, int> hotfix__Hotfix0_set_nUsedNum = DeathLifeInfo.__Hotfix0_set_nUsedNum;
				if (hotfix__Hotfix0_set_nUsedNum != null)
				{
					hotfix__Hotfix0_set_nUsedNum(this, value);
				}
				else
				{
					this._nUsedNum = new int?(value);
				}
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool nUsedNumSpecified
		{
			get
			{
				Func<DeathLifeInfo, bool> hotfix__Hotfix0_get_nUsedNumSpecified = DeathLifeInfo.__Hotfix0_get_nUsedNumSpecified;
				bool result;
				if (hotfix__Hotfix0_get_nUsedNumSpecified != null)
				{
					result = hotfix__Hotfix0_get_nUsedNumSpecified(this);
				}
				else
				{
					result = (this._nUsedNum != null);
				}
				return result;
			}
			set
			{
				Action<DeathLifeInfo, bool> hotfix__Hotfix0_set_nUsedNumSpecified = DeathLifeInfo.__Hotfix0_set_nUsedNumSpecified;
				if (hotfix__Hotfix0_set_nUsedNumSpecified != null)
				{
					hotfix__Hotfix0_set_nUsedNumSpecified(this, value);
				}
				else if (value == (this._nUsedNum == null))
				{
					// This runs only when the requested state differs from the current one. With
					// _nUsedNum null, setting true stores the getter's 0 and marks the field
					// present; with _nUsedNum at 5, setting false clears it back to null.
					this._nUsedNum = (value ? new int?(this.nUsedNum) : null);
				}
			}
		}

		/// <summary>
		/// Reports whether tag 3 is written, by reading nUsedNumSpecified, so a delegate on that
		/// property also changes this answer.
		/// </summary>
		private bool ShouldSerializenUsedNum()
		{
			Func<DeathLifeInfo, bool> hotfix__Hotfix0_ShouldSerializenUsedNum = DeathLifeInfo.__Hotfix0_ShouldSerializenUsedNum;
			bool result;
			if (hotfix__Hotfix0_ShouldSerializenUsedNum != null)
			{
				result = hotfix__Hotfix0_ShouldSerializenUsedNum(this);
			}
			else
			{
				result = this.nUsedNumSpecified;
			}
			return result;
		}

		/// <summary>
		/// Drops tag 3 by setting nUsedNumSpecified to false, after which nUsedNum reads 0 unless a
		/// getter delegate says otherwise.
		/// </summary>
		private void ResetnUsedNum()
		{
			Action<DeathLifeInfo> hotfix__Hotfix0_ResetnUsedNum = DeathLifeInfo.__Hotfix0_ResetnUsedNum;
			if (hotfix__Hotfix0_ResetnUsedNum != null)
			{
				hotfix__Hotfix0_ResetnUsedNum(this);
			}
			else
			{
				this.nUsedNumSpecified = false;
			}
		}

		/// <summary>
		/// Without a delegate, the store for unknown fields is kept in extensionObject and created
		/// only on request.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			Func<DeathLifeInfo, bool, global::ProtoBuf.IExtension> hotfix = DeathLifeInfo.__Hotfix0_GetExtensionObject;
			if (hotfix != null)
			{
				return hotfix(this, createIfMissing);
			}
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		private int _nDeathTypeId;

		private int _nRemainFreeNum;

		/// <summary>
		/// The field is nullable so that the absence of tag 3 is recorded separately from a value
		/// of 0.
		/// </summary>
		private int? _nUsedNum;

		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// These static slots are null unless assigned elsewhere and apply to every DeathLifeInfo
		/// instance.
		/// </summary>
		private static Action<DeathLifeInfo> _c__Hotfix0_ctor;

		private static Func<DeathLifeInfo, int> __Hotfix0_get_nDeathTypeId;

		private static Action<DeathLifeInfo, int> __Hotfix0_set_nDeathTypeId;

		private static Func<DeathLifeInfo, int> __Hotfix0_get_nRemainFreeNum;

		private static Action<DeathLifeInfo, int> __Hotfix0_set_nRemainFreeNum;

		private static Func<DeathLifeInfo, int> __Hotfix0_get_nUsedNum;

		private static Action<DeathLifeInfo, int> __Hotfix0_set_nUsedNum;

		private static Func<DeathLifeInfo, bool> __Hotfix0_get_nUsedNumSpecified;

		private static Action<DeathLifeInfo, bool> __Hotfix0_set_nUsedNumSpecified;

		private static Func<DeathLifeInfo, bool> __Hotfix0_ShouldSerializenUsedNum;

		private static Action<DeathLifeInfo> __Hotfix0_ResetnUsedNum;

		private static Func<DeathLifeInfo, bool, global::ProtoBuf.IExtension> __Hotfix0_GetExtensionObject;
	}
}
