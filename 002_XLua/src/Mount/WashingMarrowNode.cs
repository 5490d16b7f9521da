/*
 * Defines a protobuf-net message with three required int32 fields, nAttrType, nMax and nExp under
 * tags 1, 2 and 3, and an extension slot for undeclared fields. Each accessor, the constructor and
 * GetExtensionObject call their static hook delegate when it is set, and otherwise read or write
 * the private field. The class enforces no relation between the values. nExp is not checked
 * against nMax, and negative values are accepted and serialized as given.
 */
using System;
using System.Runtime.CompilerServices;
using ProtoBuf;

namespace Mount
{
	[Serializable]
	[ProtoContract(Name="WashingMarrowNode")]
	public class WashingMarrowNode : IExtensible
	{
		private int _nAttrType;

		private int _nMax;

		private int _nExp;

		/// <summary>
		/// Static hooks shared across all instances. Each member copies its hook to a local before
		/// testing it, so the test and the call use the same delegate.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAttrType;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAttrType;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nMax;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nMax;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nExp;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nExp;

		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		private IExtension extensionObject;

		public WashingMarrowNode()
		{
			XLua.__XLua_Gen_Delegate0 @__XLua_Gen_Delegate = WashingMarrowNode._c__Hotfix0_ctor;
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
				XLua.__XLua_Gen_Delegate55 @__XLua_Gen_Delegate = WashingMarrowNode.__Hotfix0_get_nAttrType;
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
				XLua.__XLua_Gen_Delegate4 @__XLua_Gen_Delegate = WashingMarrowNode.__Hotfix0_set_nAttrType;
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

		/// <summary>
		/// Required, so it is written even when 0. It is encoded as a varint, so small non-negative
		/// values take one byte while negatives take ten.
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="nMax", DataFormat=DataFormat.TwosComplement)]
		public int nMax
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 @__XLua_Gen_Delegate = WashingMarrowNode.__Hotfix0_get_nMax;
				bool flag = @__XLua_Gen_Delegate != null;
				int result;
				if (flag)
				{
					result = @__XLua_Gen_Delegate(this);
				}
				else
				{
					result = this._nMax;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 @__XLua_Gen_Delegate = WashingMarrowNode.__Hotfix0_set_nMax;
				bool flag = @__XLua_Gen_Delegate != null;
				if (flag)
				{
					@__XLua_Gen_Delegate(this, value);
				}
				else
				{
					this._nMax = value;
				}
			}
		}

		[ProtoMember(3, IsRequired=true, Name="nExp", DataFormat=DataFormat.TwosComplement)]
		public int nExp
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 @__XLua_Gen_Delegate = WashingMarrowNode.__Hotfix0_get_nExp;
				bool flag = @__XLua_Gen_Delegate != null;
				int result;
				if (flag)
				{
					result = @__XLua_Gen_Delegate(this);
				}
				else
				{
					result = this._nExp;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 @__XLua_Gen_Delegate = WashingMarrowNode.__Hotfix0_set_nExp;
				bool flag = @__XLua_Gen_Delegate != null;
				if (flag)
				{
					// With a setter hook present, _nExp is left untouched here, and whatever the
					// hook does decides the stored value.
					@__XLua_Gen_Delegate(this, value);
				}
				else
				{
					this._nExp = value;
				}
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 @__XLua_Gen_Delegate = WashingMarrowNode.__Hotfix0_GetExtensionObject;
			bool flag = @__XLua_Gen_Delegate != null;
			IExtension result;
			if (flag)
			{
				result = @__XLua_Gen_Delegate(this, createIfMissing);
			}
			else
			{
				// Returns null when createIfMissing is false and no unknown fields have been
				// stored. Otherwise returns the store held in extensionObject, creating it on
				// first demand.
				result = Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
			return result;
		}
	}
}
