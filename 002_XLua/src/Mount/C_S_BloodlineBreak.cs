/*
 * Defines a protobuf-net message with two required int32 fields, nAttrType under tag 1 and
 * nAutoBuy under tag 2. It also has an extension slot that keeps wire fields this class does not
 * declare. The constructor, each accessor and GetExtensionObject first check their own static hook
 * delegate. When that hook is set, they run it instead of the built-in body, which otherwise just
 * reads or writes the private backing field.
 */
using System;
using System.Runtime.CompilerServices;
using ProtoBuf;

namespace Mount
{
	[Serializable]
	[ProtoContract(Name="C_S_BloodlineBreak")]
	public class C_S_BloodlineBreak : IExtensible
	{
		private int _nAttrType;

		private int _nAutoBuy;

		/// <summary>
		/// Each hook is copied into a local before the null check, so the check and the call use
		/// the same delegate. With no hook set, the member falls back to its plain body.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAttrType;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAttrType;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAutoBuy;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAutoBuy;

		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		private IExtension extensionObject;

		public C_S_BloodlineBreak()
		{
			XLua.__XLua_Gen_Delegate0 @__XLua_Gen_Delegate = C_S_BloodlineBreak._c__Hotfix0_ctor;
			if (@__XLua_Gen_Delegate != null)
			{
				@__XLua_Gen_Delegate(this);
			}
		}

		/// <summary>
		/// Required means protobuf-net writes the tag even for 0. TwosComplement uses a plain
		/// varint, so a negative value takes ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="nAttrType", DataFormat=DataFormat.TwosComplement)]
		public int nAttrType
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 @__XLua_Gen_Delegate = C_S_BloodlineBreak.__Hotfix0_get_nAttrType;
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
				XLua.__XLua_Gen_Delegate4 @__XLua_Gen_Delegate = C_S_BloodlineBreak.__Hotfix0_set_nAttrType;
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
				XLua.__XLua_Gen_Delegate55 @__XLua_Gen_Delegate = C_S_BloodlineBreak.__Hotfix0_get_nAutoBuy;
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
				XLua.__XLua_Gen_Delegate4 @__XLua_Gen_Delegate = C_S_BloodlineBreak.__Hotfix0_set_nAutoBuy;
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 @__XLua_Gen_Delegate = C_S_BloodlineBreak.__Hotfix0_GetExtensionObject;
			bool flag = @__XLua_Gen_Delegate != null;
			IExtension result;
			if (flag)
			{
				result = @__XLua_Gen_Delegate(this, createIfMissing);
			}
			else
			{
				// Passing the field by ref lets protobuf-net create the extension store on first
				// demand when createIfMissing is true. When it is false and nothing was stored,
				// the result is null.
				result = Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
			return result;
		}
	}
}
