/*
 * Defines one protobuf-net message with four optional integer fields and one repeated list of
 * AwardInfo entries. Each optional field is stored as a nullable int. The public int property
 * reads 0 when nothing is stored, and any set marks the field present. A matching Specified
 * property, plus ShouldSerialize and Reset methods, let serializers tell an unset field from an
 * explicit 0. Every accessor consults a static hook delegate first and runs its own body only when
 * that hook is null. The list has no setter, so it is filled in place.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using XLua;
using UnityEngine;

namespace tehui
{
	[ProtoContract(Name = "TeHuiInfo")]
	[Serializable]
	public class TeHuiInfo : IExtensible
	{
		/// <summary>
		/// IsRequired = false together with a nullable backing field means tag 1 is written only
		/// when a value is stored, and that includes a stored 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "nButtonState", DataFormat = DataFormat.TwosComplement)]
		public int nButtonState
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 get_nButtonState = __Hotfix0_get_nButtonState;
				int valueOrDefault;
				if (get_nButtonState != null)
				{
					valueOrDefault = get_nButtonState(this);
				}
				else
				{
					int? nButtonState = this._nButtonState;
					// GetValueOrDefault returns 0 when _nButtonState is null, so an unset field
					// and a stored 0 read the same here; nButtonStateSpecified is what tells them
					// apart.
					valueOrDefault = nButtonState.GetValueOrDefault();
				}
				return valueOrDefault;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 set_nButtonState = __Hotfix0_set_nButtonState;
				if (set_nButtonState != null)
				{
					set_nButtonState(this, value);
				}
				else
				{
					// Any assignment, 0 included, makes the field present for serialization.
					this._nButtonState = new int?(value);
				}
			}
		}

		/// <summary>
		/// XmlIgnore and Browsable(false) keep this flag out of XML output and out of property
		/// grids; it only exposes whether a value is present.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool nButtonStateSpecified
		{
			get
			{
				XLua.__XLua_Gen_Delegate1 get_nButtonStateSpecified = __Hotfix0_get_nButtonStateSpecified;
				bool result;
				if (get_nButtonStateSpecified != null)
				{
					result = get_nButtonStateSpecified(this);
				}
				else
				{
					result = (this._nButtonState != null);
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate24 set_nButtonStateSpecified = __Hotfix0_set_nButtonStateSpecified;
				if (set_nButtonStateSpecified != null)
				{
					set_nButtonStateSpecified(this, value);
				}
				else
				{
					// flag is true only when the request would change presence: true while the
					// field is null, or false while a value is stored. Otherwise nothing happens,
					// so setting true on a present field keeps its value.
					bool flag = value == (this._nButtonState == null);
					if (flag)
					{
						// Turning presence on stores the current getter result. With no get hook
						// that is 0, so a null field set to Specified = true becomes a present 0
						// that will be serialized.
						this._nButtonState = ((!value) ? null : new int?(this.nButtonState));
					}
				}
			}
		}

		/// <summary>
		/// protobuf-net looks up ShouldSerialize plus the member name, so renaming this method or
		/// the property changes which fields get written.
		/// </summary>
		private bool ShouldSerializenButtonState()
		{
			XLua.__XLua_Gen_Delegate1 shouldSerializenButtonState = __Hotfix0_ShouldSerializenButtonState;
			bool result;
			if (shouldSerializenButtonState != null)
			{
				result = shouldSerializenButtonState(this);
			}
			else
			{
				result = this.nButtonStateSpecified;
			}
			return result;
		}

		/// <summary>
		/// Clearing presence goes through the nButtonStateSpecified setter, including its hook, and
		/// leaves the field null unless that hook does something else.
		/// </summary>
		private void ResetnButtonState()
		{
			XLua.__XLua_Gen_Delegate0 resetnButtonState = __Hotfix0_ResetnButtonState;
			if (resetnButtonState != null)
			{
				resetnButtonState(this);
			}
			else
			{
				this.nButtonStateSpecified = false;
			}
		}

		/// <summary>
		/// Uses the same optional pattern as nButtonState, under tag 2: once a value is assigned,
		/// it is sent even when it is 0.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = "nCountDownTime", DataFormat = DataFormat.TwosComplement)]
		public int nCountDownTime
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 get_nCountDownTime = __Hotfix0_get_nCountDownTime;
				int valueOrDefault;
				if (get_nCountDownTime != null)
				{
					valueOrDefault = get_nCountDownTime(this);
				}
				else
				{
					int? nCountDownTime = this._nCountDownTime;
					valueOrDefault = nCountDownTime.GetValueOrDefault();
				}
				return valueOrDefault;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 set_nCountDownTime = __Hotfix0_set_nCountDownTime;
				if (set_nCountDownTime != null)
				{
					set_nCountDownTime(this, value);
				}
				else
				{
					this._nCountDownTime = new int?(value);
				}
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nCountDownTimeSpecified
		{
			get
			{
				XLua.__XLua_Gen_Delegate1 get_nCountDownTimeSpecified = __Hotfix0_get_nCountDownTimeSpecified;
				bool result;
				if (get_nCountDownTimeSpecified != null)
				{
					result = get_nCountDownTimeSpecified(this);
				}
				else
				{
					result = (this._nCountDownTime != null);
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate24 set_nCountDownTimeSpecified = __Hotfix0_set_nCountDownTimeSpecified;
				if (set_nCountDownTimeSpecified != null)
				{
					set_nCountDownTimeSpecified(this, value);
				}
				else
				{
					bool flag = value == (this._nCountDownTime == null);
					if (flag)
					{
						// Like the other Specified setters, this one changes only presence:
						// switching on stores the getter's current value, and switching off drops
						// the stored value.
						this._nCountDownTime = ((!value) ? null : new int?(this.nCountDownTime));
					}
				}
			}
		}

		private bool ShouldSerializenCountDownTime()
		{
			XLua.__XLua_Gen_Delegate1 shouldSerializenCountDownTime = __Hotfix0_ShouldSerializenCountDownTime;
			bool result;
			if (shouldSerializenCountDownTime != null)
			{
				result = shouldSerializenCountDownTime(this);
			}
			else
			{
				result = this.nCountDownTimeSpecified;
			}
			return result;
		}

		private void ResetnCountDownTime()
		{
			XLua.__XLua_Gen_Delegate0 resetnCountDownTime = __Hotfix0_ResetnCountDownTime;
			if (resetnCountDownTime != null)
			{
				resetnCountDownTime(this);
			}
			else
			{
				this.nCountDownTimeSpecified = false;
			}
		}

		/// <summary>
		/// Leaving out IsRequired and using a List type make this a repeated field. Each AwardInfo
		/// is written as its own nested message under tag 3. Because there is no setter,
		/// protobuf-net adds decoded entries to the existing list.
		/// </summary>
		[ProtoMember(3, Name = "listLiBaoInfo", DataFormat = DataFormat.Default)]
		public List<AwardInfo> listLiBaoInfo
		{
			get
			{
				XLua.__XLua_Gen_Delegate1826 get_listLiBaoInfo = __Hotfix0_get_listLiBaoInfo;
				List<AwardInfo> result;
				if (get_listLiBaoInfo != null)
				{
					result = get_listLiBaoInfo(this);
				}
				else
				{
					// Returns the live list rather than a copy, so a caller's Add or Clear changes
					// what is serialized next.
					result = this._listLiBaoInfo;
				}
				return result;
			}
		}

		/// <summary>
		/// Tag 4, same optional pattern; nNeedMoneySpecified is what separates an unset value from
		/// a stored 0.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = "nNeedMoney", DataFormat = DataFormat.TwosComplement)]
		public int nNeedMoney
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 get_nNeedMoney = __Hotfix0_get_nNeedMoney;
				int valueOrDefault;
				if (get_nNeedMoney != null)
				{
					valueOrDefault = get_nNeedMoney(this);
				}
				else
				{
					int? nNeedMoney = this._nNeedMoney;
					valueOrDefault = nNeedMoney.GetValueOrDefault();
				}
				return valueOrDefault;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 set_nNeedMoney = __Hotfix0_set_nNeedMoney;
				if (set_nNeedMoney != null)
				{
					set_nNeedMoney(this, value);
				}
				else
				{
					this._nNeedMoney = new int?(value);
				}
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nNeedMoneySpecified
		{
			get
			{
				XLua.__XLua_Gen_Delegate1 get_nNeedMoneySpecified = __Hotfix0_get_nNeedMoneySpecified;
				bool result;
				if (get_nNeedMoneySpecified != null)
				{
					result = get_nNeedMoneySpecified(this);
				}
				else
				{
					result = (this._nNeedMoney != null);
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate24 set_nNeedMoneySpecified = __Hotfix0_set_nNeedMoneySpecified;
				if (set_nNeedMoneySpecified != null)
				{
					set_nNeedMoneySpecified(this, value);
				}
				else 
				{
					bool flag = value == (this._nNeedMoney == null);
					if (flag)
					{
						// Switching presence on keeps the getter's current value, which is 0 when
						// nothing was stored and no get hook is set.
						this._nNeedMoney = ((!value) ? null : new int?(nNeedMoney));
					}
				}
			}
		}

		private bool ShouldSerializenNeedMoney()
		{
			XLua.__XLua_Gen_Delegate1 shouldSerializenNeedMoney = __Hotfix0_ShouldSerializenNeedMoney;
			bool result;
			if (shouldSerializenNeedMoney != null)
			{
				result = shouldSerializenNeedMoney(this);
			}
			else
			{
				result = this.nNeedMoneySpecified;
			}
			return result;
		}

		private void ResetnNeedMoney()
		{
			XLua.__XLua_Gen_Delegate0 resetnNeedMoney = __Hotfix0_ResetnNeedMoney;
			if (resetnNeedMoney != null)
			{
				resetnNeedMoney(this);
			}
			else
			{
				this.nNeedMoneySpecified = false;
			}
		}

		/// <summary>
		/// Tag 5, same optional pattern as the other scalar fields.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = "nID", DataFormat = DataFormat.TwosComplement)]
		public int nID
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 get_nID = __Hotfix0_get_nID;
				int valueOrDefault;
				if (get_nID != null)
				{
					valueOrDefault = get_nID(this);
				}
				else
				{
					int? nID = this._nID;
					valueOrDefault = nID.GetValueOrDefault();
				}
				return valueOrDefault;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 set_nID = __Hotfix0_set_nID;
				if (set_nID != null)
				{
					set_nID(this, value);
				}
				else
				{
					this._nID = new int?(value);
				}
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nIDSpecified
		{
			get
			{
				XLua.__XLua_Gen_Delegate1 get_nIDSpecified = __Hotfix0_get_nIDSpecified;
				bool result;
				if (get_nIDSpecified != null)
				{
					result = get_nIDSpecified(this);
				}
				else
				{
					result = (this._nID != null);
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate24 set_nIDSpecified = __Hotfix0_set_nIDSpecified;
				if (set_nIDSpecified != null)
				{
					set_nIDSpecified(this, value);
				}
				else
				{
					bool flag = value == (this._nID == null);
					if (flag)
					{
						// Presence changes only when the requested state differs from the current
						// one; setting the same state again leaves _nID as it is.
						this._nID = ((!value) ? null : new int?(this.nID));
					}
				}
			}
		}

		private bool ShouldSerializenID()
		{
			XLua.__XLua_Gen_Delegate1 shouldSerializenID = __Hotfix0_ShouldSerializenID;
			bool result;
			if (shouldSerializenID != null)
			{
				result = shouldSerializenID(this);
			}
			else
			{
				result = this.nIDSpecified;
			}
			return result;
		}

		private void ResetnID()
		{
			XLua.__XLua_Gen_Delegate0 resetnID = __Hotfix0_ResetnID;
			if (resetnID != null)
			{
				resetnID(this);
			}
			else
			{
				this.nIDSpecified = false;
			}
		}

		/// <summary>
		/// No backing field needs setup here, because the list is created by its initializer before
		/// the constructor hook runs.
		/// </summary>
		public TeHuiInfo()
		{
			XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = TeHuiInfo._c__Hotfix0_ctor;
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 getExtensionObject = TeHuiInfo.__Hotfix0_GetExtensionObject;
			IExtension result;
			if (getExtensionObject != null)
			{
				result = getExtensionObject(this, createIfMissing);
			}
			else
			{
				// The extension store is created lazily in extensionObject and only when
				// createIfMissing is true.
				result = Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
			return result;
		}

		/// <summary>
		/// null means absent; any value, even 0, means present and is serialized.
		/// </summary>
		private int? _nButtonState;

		private int? _nCountDownTime;

		/// <summary>
		/// readonly keeps the same list for the object's whole life, so the C# getter never returns
		/// null.
		/// </summary>
		private readonly List<AwardInfo> _listLiBaoInfo = new List<AwardInfo>();

		private int? _nNeedMoney;

		private int? _nID;

		private IExtension extensionObject;

		/// <summary>
		/// Each of these hooks is null unless assigned, and a non-null hook replaces the body of
		/// its member, including the Specified, ShouldSerialize and Reset helpers.
		/// </summary>
		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		private static __XLua_Gen_Delegate55 __Hotfix0_get_nButtonState;

		private static __XLua_Gen_Delegate4 __Hotfix0_set_nButtonState;

		private static __XLua_Gen_Delegate1 __Hotfix0_get_nButtonStateSpecified;

		private static __XLua_Gen_Delegate24 __Hotfix0_set_nButtonStateSpecified;

		private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenButtonState;

		private static __XLua_Gen_Delegate0 __Hotfix0_ResetnButtonState;

		private static __XLua_Gen_Delegate55 __Hotfix0_get_nCountDownTime;

		private static __XLua_Gen_Delegate4 __Hotfix0_set_nCountDownTime;

		private static __XLua_Gen_Delegate1 __Hotfix0_get_nCountDownTimeSpecified;

		private static __XLua_Gen_Delegate24 __Hotfix0_set_nCountDownTimeSpecified;

		private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenCountDownTime;

		private static __XLua_Gen_Delegate0 __Hotfix0_ResetnCountDownTime;

		private static __XLua_Gen_Delegate1826 __Hotfix0_get_listLiBaoInfo;

		private static __XLua_Gen_Delegate55 __Hotfix0_get_nNeedMoney;

		private static __XLua_Gen_Delegate4 __Hotfix0_set_nNeedMoney;

		private static __XLua_Gen_Delegate1 __Hotfix0_get_nNeedMoneySpecified;

		private static __XLua_Gen_Delegate24 __Hotfix0_set_nNeedMoneySpecified;

		private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenNeedMoney;

		private static __XLua_Gen_Delegate0 __Hotfix0_ResetnNeedMoney;

		private static __XLua_Gen_Delegate55 __Hotfix0_get_nID;

		private static __XLua_Gen_Delegate4 __Hotfix0_set_nID;

		private static __XLua_Gen_Delegate1 __Hotfix0_get_nIDSpecified;

		private static __XLua_Gen_Delegate24 __Hotfix0_set_nIDSpecified;

		private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenID;

		private static __XLua_Gen_Delegate0 __Hotfix0_ResetnID;

		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
	}
}
