/*
 * Defines a protobuf-net message with two optional fields, a BloodlineNode info (tag 1) and an
 * int32 nSucc (tag 2), plus an extension slot. info is a plain reference, so null means absent.
 * nSucc sits in a nullable int so that "not set" differs from 0. nSuccSpecified exposes that
 * presence, ShouldSerializenSucc tells protobuf-net whether to write tag 2, and ResetnSucc clears
 * it. Each member runs its static hook delegate instead of its body when the hook is non-null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace Mount
{
	[Serializable]
	[ProtoContract(Name="S_C_SmeltResult")]
	public class S_C_SmeltResult : IExtensible
	{
		private BloodlineNode _info;

		private int? _nSucc;

		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		private static XLua.__XLua_Gen_Delegate580 __Hotfix0_get_info;

		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_info;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSucc;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSucc;

		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nSuccSpecified;

		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nSuccSpecified;

		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenSucc;

		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnSucc;

		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		private IExtension extensionObject;

		public S_C_SmeltResult()
		{
			XLua.__XLua_Gen_Delegate0 @__XLua_Gen_Delegate = S_C_SmeltResult._c__Hotfix0_ctor;
			if (@__XLua_Gen_Delegate != null)
			{
				@__XLua_Gen_Delegate(this);
			}
		}

		/// <summary>
		/// DefaultValue(null) together with IsRequired=false lets protobuf-net skip tag 1 while
		/// info is null.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(1, IsRequired=false, Name="info", DataFormat=DataFormat.Default)]
		public BloodlineNode info
		{
			get
			{
				XLua.__XLua_Gen_Delegate580 @__XLua_Gen_Delegate = S_C_SmeltResult.__Hotfix0_get_info;
				bool flag = @__XLua_Gen_Delegate != null;
				BloodlineNode result;
				if (flag)
				{
					result = @__XLua_Gen_Delegate(this);
				}
				else
				{
					result = this._info;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate5 @__XLua_Gen_Delegate = S_C_SmeltResult.__Hotfix0_set_info;
				bool flag = @__XLua_Gen_Delegate != null;
				if (flag)
				{
					@__XLua_Gen_Delegate(this, value);
				}
				else
				{
					this._info = value;
				}
			}
		}

		[ProtoMember(2, IsRequired=false, Name="nSucc", DataFormat=DataFormat.TwosComplement)]
		public int nSucc
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 @__XLua_Gen_Delegate = S_C_SmeltResult.__Hotfix0_get_nSucc;
				bool flag = @__XLua_Gen_Delegate != null;
				int result;
				if (flag)
				{
					result = @__XLua_Gen_Delegate(this);
				}
				else
				{
					// Unset reads as 0; check nSuccSpecified to tell that case from a real 0.
					result = this._nSucc.GetValueOrDefault();
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 @__XLua_Gen_Delegate = S_C_SmeltResult.__Hotfix0_set_nSucc;
				bool flag = @__XLua_Gen_Delegate != null;
				if (flag)
				{
					@__XLua_Gen_Delegate(this, value);
				}
				else
				{
					// Storing through int? marks nSucc present, so even an assigned 0 is written.
					this._nSucc = new int?(value);
				}
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nSuccSpecified
		{
			get
			{
				XLua.__XLua_Gen_Delegate1 @__XLua_Gen_Delegate = S_C_SmeltResult.__Hotfix0_get_nSuccSpecified;
				bool flag = @__XLua_Gen_Delegate != null;
				bool result;
				if (flag)
				{
					result = @__XLua_Gen_Delegate(this);
				}
				else
				{
					result = this._nSucc.HasValue;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate24 @__XLua_Gen_Delegate = S_C_SmeltResult.__Hotfix0_set_nSuccSpecified;
				bool flag = @__XLua_Gen_Delegate != null;
				if (flag)
				{
					@__XLua_Gen_Delegate(this, value);
				}
				else
				{
					// Changes presence only when value disagrees with it. Example: with _nSucc
					// null and value true, it stores nSucc, which is 0 unless a getter hook says
					// otherwise. With _nSucc at 3 and value false, it clears the field. Setting
					// the same presence again does nothing, so an existing value is kept.
					bool flag2 = value == !this._nSucc.HasValue;
					if (flag2)
					{
						this._nSucc = (value ? new int?(this.nSucc) : null);
					}
				}
			}
		}

		/// <summary>
		/// protobuf-net finds this method by name, and a false result keeps tag 2 out of the
		/// output.
		/// </summary>
		private bool ShouldSerializenSucc()
		{
			XLua.__XLua_Gen_Delegate1 @__XLua_Gen_Delegate = S_C_SmeltResult.__Hotfix0_ShouldSerializenSucc;
			bool flag = @__XLua_Gen_Delegate != null;
			bool result;
			if (flag)
			{
				result = @__XLua_Gen_Delegate(this);
			}
			else
			{
				result = this.nSuccSpecified;
			}
			return result;
		}

		private void ResetnSucc()
		{
			XLua.__XLua_Gen_Delegate0 @__XLua_Gen_Delegate = S_C_SmeltResult.__Hotfix0_ResetnSucc;
			bool flag = @__XLua_Gen_Delegate != null;
			if (flag)
			{
				@__XLua_Gen_Delegate(this);
			}
			else
			{
				// Goes through the nSuccSpecified setter rather than nulling _nSucc directly, so
				// that setter's hook is honoured.
				this.nSuccSpecified = false;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 @__XLua_Gen_Delegate = S_C_SmeltResult.__Hotfix0_GetExtensionObject;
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
