/*
 * Defines a protobuf-net message with a required int32 nMainId (tag 1), a repeated attrKeyValue
 * list attrList (tag 2) and an optional int64 nCE (tag 3), plus an extension slot. nMainId and
 * attrList are plain storage, while nCE lives in a nullable long so that absence differs from 0.
 * nCESpecified reads and changes that presence, ShouldSerializenCE lets protobuf-net skip tag 3
 * when absent, and ResetnCE returns it to absent. Every member hands off to its static hook
 * delegate when that hook is non-null, and otherwise runs its own body.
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
	[ProtoContract(Name="S_C_SetMainBloodlineResult")]
	public class S_C_SetMainBloodlineResult : IExtensible
	{
		private int _nMainId;

		/// <summary>
		/// Readonly list owned by the message. Callers add to it rather than replacing it, since
		/// attrList has no setter.
		/// </summary>
		private readonly List<attrKeyValue> _attrList;

		private long? _nCE;

		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nMainId;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nMainId;

		private static XLua.__XLua_Gen_Delegate2000 __Hotfix0_get_attrList;

		private static XLua.__XLua_Gen_Delegate380 __Hotfix0_get_nCE;

		private static XLua.__XLua_Gen_Delegate377 __Hotfix0_set_nCE;

		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nCESpecified;

		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nCESpecified;

		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenCE;

		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnCE;

		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		private IExtension extensionObject;

		public S_C_SetMainBloodlineResult()
		{
			// Built first so a constructor hook sees an empty list rather than null.
			this._attrList = new List<attrKeyValue>();
			XLua.__XLua_Gen_Delegate0 @__XLua_Gen_Delegate = S_C_SetMainBloodlineResult._c__Hotfix0_ctor;
			if (@__XLua_Gen_Delegate != null)
			{
				@__XLua_Gen_Delegate(this);
			}
		}

		/// <summary>
		/// Required with varint encoding: 0 is still written, and a negative nMainId takes ten
		/// bytes.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="nMainId", DataFormat=DataFormat.TwosComplement)]
		public int nMainId
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 @__XLua_Gen_Delegate = S_C_SetMainBloodlineResult.__Hotfix0_get_nMainId;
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
				XLua.__XLua_Gen_Delegate4 @__XLua_Gen_Delegate = S_C_SetMainBloodlineResult.__Hotfix0_set_nMainId;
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

		[ProtoMember(2, Name="attrList", DataFormat=DataFormat.Default)]
		public List<attrKeyValue> attrList
		{
			get
			{
				XLua.__XLua_Gen_Delegate2000 @__XLua_Gen_Delegate = S_C_SetMainBloodlineResult.__Hotfix0_get_attrList;
				bool flag = @__XLua_Gen_Delegate != null;
				List<attrKeyValue> result;
				if (flag)
				{
					result = @__XLua_Gen_Delegate(this);
				}
				else
				{
					result = this._attrList;
				}
				return result;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="nCE", DataFormat=DataFormat.TwosComplement)]
		public long nCE
		{
			get
			{
				XLua.__XLua_Gen_Delegate380 @__XLua_Gen_Delegate = S_C_SetMainBloodlineResult.__Hotfix0_get_nCE;
				bool flag = @__XLua_Gen_Delegate != null;
				long result;
				if (flag)
				{
					result = @__XLua_Gen_Delegate(this);
				}
				else
				{
					// GetValueOrDefault makes an absent nCE read as 0, so it cannot be told apart
					// here from an assigned 0.
					result = this._nCE.GetValueOrDefault();
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate377 @__XLua_Gen_Delegate = S_C_SetMainBloodlineResult.__Hotfix0_set_nCE;
				bool flag = @__XLua_Gen_Delegate != null;
				if (flag)
				{
					@__XLua_Gen_Delegate(this, value);
				}
				else
				{
					// Wrapping the value in long? marks the field present; there is no way to
					// assign a value and keep the field absent.
					this._nCE = new long?(value);
				}
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nCESpecified
		{
			get
			{
				XLua.__XLua_Gen_Delegate1 @__XLua_Gen_Delegate = S_C_SetMainBloodlineResult.__Hotfix0_get_nCESpecified;
				bool flag = @__XLua_Gen_Delegate != null;
				bool result;
				if (flag)
				{
					result = @__XLua_Gen_Delegate(this);
				}
				else
				{
					result = this._nCE.HasValue;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate24 @__XLua_Gen_Delegate = S_C_SetMainBloodlineResult.__Hotfix0_set_nCESpecified;
				bool flag = @__XLua_Gen_Delegate != null;
				if (flag)
				{
					@__XLua_Gen_Delegate(this, value);
				}
				else
				{
					// True only when the request would flip presence. Example: if nCE is absent
					// and value is true, the current nCE is stored (0 without a getter hook),
					// making 0 serializable. If nCE is 42 and value is false, the field is cleared
					// and 42 is lost. Setting the state it already has does nothing.
					bool flag2 = value == !this._nCE.HasValue;
					if (flag2)
					{
						this._nCE = (value ? new long?(this.nCE) : null);
					}
				}
			}
		}

		/// <summary>
		/// protobuf-net picks this up by name and writes tag 3 only when it returns true.
		/// </summary>
		private bool ShouldSerializenCE()
		{
			XLua.__XLua_Gen_Delegate1 @__XLua_Gen_Delegate = S_C_SetMainBloodlineResult.__Hotfix0_ShouldSerializenCE;
			bool flag = @__XLua_Gen_Delegate != null;
			bool result;
			if (flag)
			{
				result = @__XLua_Gen_Delegate(this);
			}
			else
			{
				result = this.nCESpecified;
			}
			return result;
		}

		/// <summary>
		/// Uses the nCESpecified setter, so clearing follows that setter's own hook when one is
		/// set.
		/// </summary>
		private void ResetnCE()
		{
			XLua.__XLua_Gen_Delegate0 @__XLua_Gen_Delegate = S_C_SetMainBloodlineResult.__Hotfix0_ResetnCE;
			bool flag = @__XLua_Gen_Delegate != null;
			if (flag)
			{
				@__XLua_Gen_Delegate(this);
			}
			else
			{
				this.nCESpecified = false;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 @__XLua_Gen_Delegate = S_C_SetMainBloodlineResult.__Hotfix0_GetExtensionObject;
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
