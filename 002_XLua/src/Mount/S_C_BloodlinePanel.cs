/*
 * Defines a protobuf-net message with a required int32 nMainId (tag 1) and a repeated
 * BloodlineNode list (tag 2), plus an extension slot for undeclared fields. Each accessor, the
 * constructor and GetExtensionObject call their static hook delegate when it is set, and otherwise
 * work on the private fields. The list has no setter, so without a getter hook it returns the
 * instance created in the constructor, which is the one that gets filled and read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;

namespace Mount
{
	[Serializable]
	[ProtoContract(Name="S_C_BloodlinePanel")]
	public class S_C_BloodlinePanel : IExtensible
	{
		private int _nMainId;

		private readonly List<BloodlineNode> _list;

		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nMainId;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nMainId;

		private static XLua.__XLua_Gen_Delegate2002 __Hotfix0_get_list;

		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		private IExtension extensionObject;

		public S_C_BloodlinePanel()
		{
			// Created ahead of the constructor hook, so the hook and later deserialization find a
			// non-null list to add to.
			this._list = new List<BloodlineNode>();
			XLua.__XLua_Gen_Delegate0 @__XLua_Gen_Delegate = S_C_BloodlinePanel._c__Hotfix0_ctor;
			if (@__XLua_Gen_Delegate != null)
			{
				@__XLua_Gen_Delegate(this);
			}
		}

		[ProtoMember(1, IsRequired=true, Name="nMainId", DataFormat=DataFormat.TwosComplement)]
		public int nMainId
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 @__XLua_Gen_Delegate = S_C_BloodlinePanel.__Hotfix0_get_nMainId;
				bool flag = @__XLua_Gen_Delegate != null;
				int result;
				if (flag)
				{
					result = @__XLua_Gen_Delegate(this);
				}
				else
				{
					result = this._nMainId;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 @__XLua_Gen_Delegate = S_C_BloodlinePanel.__Hotfix0_set_nMainId;
				bool flag = @__XLua_Gen_Delegate != null;
				if (flag)
				{
					@__XLua_Gen_Delegate(this, value);
				}
				else
				{
					this._nMainId = value;
				}
			}
		}

		/// <summary>
		/// Repeated field with no IsRequired: an empty list writes nothing for tag 2, and each
		/// BloodlineNode is written as its own tag-2 entry.
		/// </summary>
		[ProtoMember(2, Name="list", DataFormat=DataFormat.Default)]
		public List<BloodlineNode> list
		{
			get
			{
				XLua.__XLua_Gen_Delegate2002 @__XLua_Gen_Delegate = S_C_BloodlinePanel.__Hotfix0_get_list;
				bool flag = @__XLua_Gen_Delegate != null;
				List<BloodlineNode> result;
				if (flag)
				{
					result = @__XLua_Gen_Delegate(this);
				}
				else
				{
					result = this._list;
				}
				return result;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 @__XLua_Gen_Delegate = S_C_BloodlinePanel.__Hotfix0_GetExtensionObject;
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
