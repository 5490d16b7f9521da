/*
 * Defines a protobuf-net message with a required BloodlineNode info (tag 1), a repeated
 * attrKeyValue list attrList (tag 2) and an optional int64 nCE (tag 3). nCE is kept in a nullable
 * field so the class can tell "never set" from 0. nCESpecified reports and toggles that presence,
 * ShouldSerializenCE tells protobuf-net whether to write tag 3, and ResetnCE clears it. Every
 * member first consults its own static hook delegate and runs it instead of the body when it is
 * non-null. attrList has only a getter, so the list created in the constructor is the one filled
 * and read.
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
	[ProtoContract(Name="S_C_BloodlineBreakResult")]
	public class S_C_BloodlineBreakResult : IExtensible
	{
		private BloodlineNode _info;

		/// <summary>
		/// Readonly and created in the constructor, so without a getter hook attrList never returns
		/// null and never changes identity.
		/// </summary>
		private readonly List<attrKeyValue> _attrList;

		private long? _nCE;

		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		private static XLua.__XLua_Gen_Delegate580 __Hotfix0_get_info;

		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_info;

		private static XLua.__XLua_Gen_Delegate2000 __Hotfix0_get_attrList;

		private static XLua.__XLua_Gen_Delegate380 __Hotfix0_get_nCE;

		private static XLua.__XLua_Gen_Delegate377 __Hotfix0_set_nCE;

		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nCESpecified;

		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nCESpecified;

		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenCE;

		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnCE;

		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		private IExtension extensionObject;

		public S_C_BloodlineBreakResult()
		{
			// The list is built before the constructor hook runs, so a hook can already add to it.
			this._attrList = new List<attrKeyValue>();
			XLua.__XLua_Gen_Delegate0 @__XLua_Gen_Delegate = S_C_BloodlineBreakResult._c__Hotfix0_ctor;
			if (@__XLua_Gen_Delegate != null)
			{
				@__XLua_Gen_Delegate(this);
			}
		}

		/// <summary>
		/// Default format writes the BloodlineNode as a nested, length-delimited message under tag
		/// 1.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="info", DataFormat=DataFormat.Default)]
		public BloodlineNode info
		{
			get
			{
				XLua.__XLua_Gen_Delegate580 @__XLua_Gen_Delegate = S_C_BloodlineBreakResult.__Hotfix0_get_info;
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
				XLua.__XLua_Gen_Delegate5 @__XLua_Gen_Delegate = S_C_BloodlineBreakResult.__Hotfix0_set_info;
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

		[ProtoMember(2, Name="attrList", DataFormat=DataFormat.Default)]
		public List<attrKeyValue> attrList
		{
			get
			{
				XLua.__XLua_Gen_Delegate2000 @__XLua_Gen_Delegate = S_C_BloodlineBreakResult.__Hotfix0_get_attrList;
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
				XLua.__XLua_Gen_Delegate380 @__XLua_Gen_Delegate = S_C_BloodlineBreakResult.__Hotfix0_get_nCE;
				bool flag = @__XLua_Gen_Delegate != null;
				long result;
				if (flag)
				{
					result = @__XLua_Gen_Delegate(this);
				}
				else
				{
					// An unset nCE reads as 0, the same as an explicit 0; only nCESpecified tells
					// them apart.
					result = this._nCE.GetValueOrDefault();
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate377 @__XLua_Gen_Delegate = S_C_BloodlineBreakResult.__Hotfix0_set_nCE;
				bool flag = @__XLua_Gen_Delegate != null;
				if (flag)
				{
					@__XLua_Gen_Delegate(this, value);
				}
				else
				{
					// Any assignment, including 0, marks nCE as present, so it will be serialized.
					this._nCE = new long?(value);
				}
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nCESpecified
		{
			get
			{
				XLua.__XLua_Gen_Delegate1 @__XLua_Gen_Delegate = S_C_BloodlineBreakResult.__Hotfix0_get_nCESpecified;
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
				XLua.__XLua_Gen_Delegate24 @__XLua_Gen_Delegate = S_C_BloodlineBreakResult.__Hotfix0_set_nCESpecified;
				bool flag = @__XLua_Gen_Delegate != null;
				if (flag)
				{
					@__XLua_Gen_Delegate(this, value);
				}
				else
				{
					// Acts only when value differs from the current presence. Example: with _nCE
					// null and value true, it stores nCE, which is 0 without a getter hook. With
					// _nCE at 7 and value false, it sets the field to null. Other cases leave it
					// unchanged.
					bool flag2 = value == !this._nCE.HasValue;
					if (flag2)
					{
						this._nCE = (value ? new long?(this.nCE) : null);
					}
				}
			}
		}

		/// <summary>
		/// protobuf-net finds this method through its ShouldSerialize naming rule, and a false
		/// result leaves tag 3 out of the output.
		/// </summary>
		private bool ShouldSerializenCE()
		{
			XLua.__XLua_Gen_Delegate1 @__XLua_Gen_Delegate = S_C_BloodlineBreakResult.__Hotfix0_ShouldSerializenCE;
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
		/// Returns nCE to unset through the nCESpecified setter, so a hook on that setter still
		/// applies.
		/// </summary>
		private void ResetnCE()
		{
			XLua.__XLua_Gen_Delegate0 @__XLua_Gen_Delegate = S_C_BloodlineBreakResult.__Hotfix0_ResetnCE;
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
			XLua.__XLua_Gen_Delegate1815 @__XLua_Gen_Delegate = S_C_BloodlineBreakResult.__Hotfix0_GetExtensionObject;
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
