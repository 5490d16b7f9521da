/*
 * Defines three protobuf-net message contracts: a success code on its own, an index paired with a
 * nested player record, and an index paired with a success code. Every property getter and setter,
 * every constructor and every extension accessor checks a static hook delegate first, and falls
 * back to the plain backing field or the protobuf-net helper only when that hook is null. All
 * declared fields are required and encoded as plain varints. Fields that a contract does not
 * declare are kept in a per-instance extension object, so they survive a read-then-write round
 * trip.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
using XLua;

namespace DeadHelpSysSpace
{
	[ProtoContract(Name = "DeadHelpResult")]
	[Serializable]
	public class DeadHelpResult : IExtensible
	{
		/// <summary>
		/// IsRequired makes protobuf-net write the field even when it holds 0, and TwosComplement
		/// encodes it as a plain varint, so a negative value such as -1 takes ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "nSucess", DataFormat = DataFormat.TwosComplement)]
		public int nSucess
		{
			get
			{
				// A get hook can return a value that differs from _nSucess, and any code that
				// reads the field directly skips the hook.
				XLua.__XLua_Gen_Delegate55 get_nSucess = __Hotfix0_get_nSucess;
				int result;
				if (get_nSucess != null)
				{
					result = get_nSucess(this);
				}
				else
				{
					result = this._nSucess;
				}
				return result;
			}
			set
			{
				// When a set hook exists, the backing field is not written here, so a later get
				// without a get hook still returns the old value.
				XLua.__XLua_Gen_Delegate4 set_nSucess = __Hotfix0_set_nSucess;
				if (set_nSucess != null)
				{
					set_nSucess(this, value);
				}
				else
				{
					this._nSucess = value;
				}
			}
		}

		public DeadHelpResult()
		{
			XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = DeadHelpResult._c__Hotfix0_ctor;
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}

		/// <summary>
		/// This is an explicit interface implementation, so callers reach it only through an
		/// IExtensible reference, which is how protobuf-net calls it.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 getExtensionObject = DeadHelpResult.__Hotfix0_GetExtensionObject;
			IExtension result;
			if (getExtensionObject != null)
			{
				result = getExtensionObject(this, createIfMissing);
			}
			else
			{
				// Extensible.GetExtensionObject creates the store in extensionObject on demand
				// when createIfMissing is true; when it is false and nothing has been stored yet,
				// it returns null.
				result = Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
			return result;
		}

		/// <summary>
		/// Starts at 0, and because the field is required, that 0 is sent if nothing ever sets it.
		/// </summary>
		private int _nSucess = 0;

		/// <summary>
		/// Holds wire fields that the contract does not declare; it stays null until an extension
		/// is requested with createIfMissing.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// The hook fields are null by default, and only a non-null hook replaces the body of its
		/// accessor.
		/// </summary>
		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		private static __XLua_Gen_Delegate55 __Hotfix0_get_nSucess;

		private static __XLua_Gen_Delegate4 __Hotfix0_set_nSucess;

		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
	}
	
	[ProtoContract(Name = "DeadHelpData")]
	[Serializable]
	public class DeadHelpData : IExtensible
	{
		[ProtoMember(1, IsRequired = true, Name = "nIndex", DataFormat = DataFormat.TwosComplement)]
		public int nIndex
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 get_nIndex = __Hotfix0_get_nIndex;
				int result;
				if (get_nIndex != null)
				{
					result = get_nIndex(this);
				}
				else
				{
					result = this._nIndex;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 set_nIndex = __Hotfix0_set_nIndex;
				if (set_nIndex != null)
				{
					set_nIndex(this, value);
				}
				else
				{
					this._nIndex = value;
				}
			}
		}

		/// <summary>
		/// DataFormat.Default writes HelpPlayerData as a nested length-delimited message under tag
		/// 2.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = "playerInfo", DataFormat = DataFormat.Default)]
		public HelpPlayerData playerInfo
		{
			get
			{
				XLua.__XLua_Gen_Delegate1825 get_playerInfo = __Hotfix0_get_playerInfo;
				HelpPlayerData result;
				if (get_playerInfo != null)
				{
					result = get_playerInfo(this);
				}
				else
				{
					result = this._playerInfo;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate5 set_playerInfo = __Hotfix0_set_playerInfo;
				if (set_playerInfo != null)
				{
					set_playerInfo(this, value);
				}
				else
				{
					this._playerInfo = value;
				}
			}
		}

		public DeadHelpData()
		{
			XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = DeadHelpData._c__Hotfix0_ctor;
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 getExtensionObject = DeadHelpData.__Hotfix0_GetExtensionObject;
			IExtension result;
			if (getExtensionObject != null)
			{
				result = getExtensionObject(this, createIfMissing);
			}
			else
			{
				result = Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
			return result;
		}

		private int _nIndex = 0;

		/// <summary>
		/// Stays null until it is assigned or decoded, so code that reads playerInfo must allow for
		/// null.
		/// </summary>
		private HelpPlayerData _playerInfo = null;

		private IExtension extensionObject;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		private static __XLua_Gen_Delegate55 __Hotfix0_get_nIndex;

		private static __XLua_Gen_Delegate4 __Hotfix0_set_nIndex;

		private static __XLua_Gen_Delegate1825 __Hotfix0_get_playerInfo;

		private static __XLua_Gen_Delegate5 __Hotfix0_set_playerInfo;

		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
	}
	
	[ProtoContract(Name = "ToHelpResult")]
	[Serializable]
	public class ToHelpResult : IExtensible
	{
		/// <summary>
		/// In this type nIndex is tag 1 and nSucess is tag 2, whereas in DeadHelpResult nSucess is
		/// tag 1. Decoding one type's bytes as the other therefore puts values under the wrong
		/// property.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "nIndex", DataFormat = DataFormat.TwosComplement)]
		public int nIndex
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 get_nIndex = __Hotfix0_get_nIndex;
				int result;
				if (get_nIndex != null)
				{
					result = get_nIndex(this);
				}
				else
				{
					result = this._nIndex;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 set_nIndex = __Hotfix0_set_nIndex;
				if (set_nIndex != null)
				{
					set_nIndex(this, value);
				}
				else
				{
					this._nIndex = value;
				}
			}
		}

		[ProtoMember(2, IsRequired = true, Name = "nSucess", DataFormat = DataFormat.TwosComplement)]
		public int nSucess
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 get_nSucess = __Hotfix0_get_nSucess;
				int result;
				if (get_nSucess != null)
				{
					result = get_nSucess(this);
				}
				else
				{
					result = this._nSucess;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 set_nSucess = __Hotfix0_set_nSucess;
				if (set_nSucess != null)
				{
					set_nSucess(this, value);
				}
				else
				{
					this._nSucess = value;
				}
			}
		}

		public ToHelpResult()
		{
			XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = ToHelpResult._c__Hotfix0_ctor;
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 getExtensionObject = ToHelpResult.__Hotfix0_GetExtensionObject;
			IExtension result;
			if (getExtensionObject != null)
			{
				result = getExtensionObject(this, createIfMissing);
			}
			else
			{
				// The extension store works the same way as in the other contracts: it is created
				// lazily only when createIfMissing is true.
				result = Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
			return result;
		}

		private int _nIndex = 0;

		private int _nSucess = 0;

		private IExtension extensionObject;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		private static __XLua_Gen_Delegate55 __Hotfix0_get_nIndex;

		private static __XLua_Gen_Delegate4 __Hotfix0_set_nIndex;

		private static __XLua_Gen_Delegate55 __Hotfix0_get_nSucess;

		private static __XLua_Gen_Delegate4 __Hotfix0_set_nSucess;

		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
	}

}
