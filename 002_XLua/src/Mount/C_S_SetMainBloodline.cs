/*
 * Defines a protobuf-net message holding one required int32, nAttrType under tag 1, with an
 * extension slot for undeclared fields. The constructor, both accessors and GetExtensionObject
 * each defer to a static hook delegate when it is non-null. Otherwise they use the private field
 * directly.
 */
using System;
using System.Runtime.CompilerServices;
using ProtoBuf;

namespace Mount
{
	[Serializable]
	[ProtoContract(Name="C_S_SetMainBloodline")]
	public class C_S_SetMainBloodline : IExtensible
	{
		private int _nAttrType;

		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAttrType;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAttrType;

		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		private IExtension extensionObject;

		/// <summary>
		/// Field defaults are in place before the constructor hook runs, so a hook sees nAttrType
		/// as 0.
		/// </summary>
		public C_S_SetMainBloodline()
		{
			XLua.__XLua_Gen_Delegate0 @__XLua_Gen_Delegate = C_S_SetMainBloodline._c__Hotfix0_ctor;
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
				XLua.__XLua_Gen_Delegate55 @__XLua_Gen_Delegate = C_S_SetMainBloodline.__Hotfix0_get_nAttrType;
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
				// When a setter hook exists, _nAttrType is not assigned here. A later read without
				// a getter hook then returns the old value unless the hook changed it.
				XLua.__XLua_Gen_Delegate4 @__XLua_Gen_Delegate = C_S_SetMainBloodline.__Hotfix0_set_nAttrType;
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 @__XLua_Gen_Delegate = C_S_SetMainBloodline.__Hotfix0_GetExtensionObject;
			bool flag = @__XLua_Gen_Delegate != null;
			IExtension result;
			if (flag)
			{
				result = @__XLua_Gen_Delegate(this, createIfMissing);
			}
			else
			{
				result = Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
			return result;
		}
	}
}
