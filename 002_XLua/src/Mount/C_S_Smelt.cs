/*
 * Defines a protobuf-net message with three required int32 fields, nAttrType, nAutoBuy and nItemId
 * under tags 1 to 3. It also has an extension slot for wire fields the class does not declare.
 * Each member is a thin wrapper: it looks up its own static hook delegate and, if set, hands the
 * call and the instance to it; otherwise it reads or writes the matching private field. Since all
 * three fields are required, protobuf-net writes each of them on serialization even when the value
 * is 0.
 */
using System;
using System.Runtime.CompilerServices;
using ProtoBuf;

namespace Mount
{
	[Serializable]
	[ProtoContract(Name="C_S_Smelt")]
	public class C_S_Smelt : IExtensible
	{
		private int _nAttrType;

		private int _nAutoBuy;

		private int _nItemId;

		/// <summary>
		/// One hook per member, shared by all instances, so setting any of them changes behaviour
		/// for every C_S_Smelt at once.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAttrType;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAttrType;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAutoBuy;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAutoBuy;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nItemId;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nItemId;

		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		private IExtension extensionObject;

		public C_S_Smelt()
		{
			XLua.__XLua_Gen_Delegate0 @__XLua_Gen_Delegate = C_S_Smelt._c__Hotfix0_ctor;
			if (@__XLua_Gen_Delegate != null)
			{
				@__XLua_Gen_Delegate(this);
			}
		}

		[ProtoMember(1, IsRequired=true, Name="nAttrType", DataFormat=DataFormat.TwosComplement)]
		public int nAttrType
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 @__XLua_Gen_Delegate = C_S_Smelt.__Hotfix0_get_nAttrType;
				bool flag = @__XLua_Gen_Delegate != null;
				int result;
				if (flag)
				{
					result = @__XLua_Gen_Delegate(this);
				}
				else
				{
					result = this._nAttrType;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 @__XLua_Gen_Delegate = C_S_Smelt.__Hotfix0_set_nAttrType;
				bool flag = @__XLua_Gen_Delegate != null;
				if (flag)
				{
					@__XLua_Gen_Delegate(this, value);
				}
				else
				{
					this._nAttrType = value;
				}
			}
		}

		[ProtoMember(2, IsRequired=true, Name="nAutoBuy", DataFormat=DataFormat.TwosComplement)]
		public int nAutoBuy
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 @__XLua_Gen_Delegate = C_S_Smelt.__Hotfix0_get_nAutoBuy;
				bool flag = @__XLua_Gen_Delegate != null;
				int result;
				if (flag)
				{
					result = @__XLua_Gen_Delegate(this);
				}
				else
				{
					result = this._nAutoBuy;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 @__XLua_Gen_Delegate = C_S_Smelt.__Hotfix0_set_nAutoBuy;
				bool flag = @__XLua_Gen_Delegate != null;
				if (flag)
				{
					@__XLua_Gen_Delegate(this, value);
				}
				else
				{
					this._nAutoBuy = value;
				}
			}
		}

		/// <summary>
		/// Tag 3 must stay unique and stable within the message. A zero nItemId is still written
		/// because the field is required.
		/// </summary>
		[ProtoMember(3, IsRequired=true, Name="nItemId", DataFormat=DataFormat.TwosComplement)]
		public int nItemId
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 @__XLua_Gen_Delegate = C_S_Smelt.__Hotfix0_get_nItemId;
				bool flag = @__XLua_Gen_Delegate != null;
				int result;
				if (flag)
				{
					result = @__XLua_Gen_Delegate(this);
				}
				else
				{
					result = this._nItemId;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 @__XLua_Gen_Delegate = C_S_Smelt.__Hotfix0_set_nItemId;
				bool flag = @__XLua_Gen_Delegate != null;
				if (flag)
				{
					@__XLua_Gen_Delegate(this, value);
				}
				else
				{
					this._nItemId = value;
				}
			}
		}

		/// <summary>
		/// Explicit IExtensible implementation, reached only through the interface. protobuf-net
		/// uses it to store and fetch unknown fields.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 @__XLua_Gen_Delegate = C_S_Smelt.__Hotfix0_GetExtensionObject;
			bool flag = @__XLua_Gen_Delegate != null;
			IExtension result;
			if (flag)
			{
				result = @__XLua_Gen_Delegate(this, createIfMissing);
			}
			else
			{
				// Example: a first call with createIfMissing true creates the store and saves it
				// in extensionObject, and later calls return that same store.
				result = Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
			return result;
		}
	}
}
