/*
 * Defines a protobuf-net message with a repeated list and two optional strings. Presence of each
 * optional string is tracked by whether its backing field is null. The getter hides that null as
 * "", and the Specified property, ShouldSerialize method and Reset method read or change presence.
 * Every one of these members, plus the extension lookup and the constructor, first defers to a
 * static hook delegate when one is set.
 */
namespace Bosswindow
{
	using XLua;
	using System.Collections.Generic;
	using System;
	

	#pragma warning disable 467, 628, 219, 1591

	
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name=@"S_C_Private_Boss_List")]
	public class S_C_Private_Boss_List : ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<BossCopyInfo> _list = new global::System.Collections.Generic.List<BossCopyInfo>();
		/// <summary>
		/// Repeated tag 1. The list is readonly and getter-only, so protobuf-net appends to it when
		/// reading.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<BossCopyInfo> list
		{
			get
			{
				XLua.__XLua_Gen_Delegate2270 __Hotfix0 = __Hotfix0_get_list;
				if (__Hotfix0 != null) return __Hotfix0(this);
				return _list;
			}
		}
  
		private string _sweepLimit;
		/// <summary>
		/// Optional tag 2. It is written only while _sweepLimit is non-null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sweepLimit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sweepLimit
		{
			get
			{
				XLua.__XLua_Gen_Delegate25 __Hotfix0 = __Hotfix0_get_sweepLimit;
				if (__Hotfix0 != null) return __Hotfix0(this);
				// Callers never see null: with no hook, an absent value reads as "". That is why
				// "" and absent cannot be told apart without sweepLimitSpecified.
				return _sweepLimit ?? "";
			}
			set
			{
				XLua.__XLua_Gen_Delegate5 __Hotfix0 = __Hotfix0_set_sweepLimit;
				if (__Hotfix0 != null) { __Hotfix0(this, value); return; }
				_sweepLimit = value;
			}
		}
		/// <summary>
		/// Hidden from XML serialization and property browsers. It exists to expose presence, not a
		/// value.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sweepLimitSpecified
		{
			get
			{
				XLua.__XLua_Gen_Delegate1 __Hotfix0 = __Hotfix0_get_sweepLimitSpecified;
				if (__Hotfix0 != null) return __Hotfix0(this);
				// Presence means the backing field is non-null. An explicitly set "" therefore
				// counts as present.
				return _sweepLimit != null;
			}
			set
			{
				XLua.__XLua_Gen_Delegate24 __Hotfix0 = __Hotfix0_set_sweepLimitSpecified;
				if (__Hotfix0 != null) { __Hotfix0(this, value); return; }
				// Changes the field only when the request differs from the current state. Example:
				// value true with _sweepLimit null sets it to the getter's result, "" unless a get
				// hook says otherwise, making it present. Value false with "abc" stored sets it to
				// null. Any other combination leaves it unchanged.
				if (value == (_sweepLimit == null)) _sweepLimit = value ? sweepLimit : null;
			}
		}
		/// <summary>
		/// protobuf-net finds this private method by its name pattern and writes tag 2 only when it
		/// returns true.
		/// </summary>
		private bool ShouldSerializesweepLimit()
		{
			XLua.__XLua_Gen_Delegate1 __Hotfix0 = __Hotfix0_ShouldSerializesweepLimit;
			if (__Hotfix0 != null) return __Hotfix0(this);
			return sweepLimitSpecified;
		}
		/// <summary>
		/// Clearing presence through the Specified setter sets _sweepLimit to null. Any
		/// set-presence hook still applies.
		/// </summary>
		private void ResetsweepLimit()
		{
			XLua.__XLua_Gen_Delegate0 __Hotfix0 = __Hotfix0_ResetsweepLimit;
			if (__Hotfix0 != null) { __Hotfix0(this); return; }
			sweepLimitSpecified = false;
		}
  
		private string _sweepParam;
		/// <summary>
		/// Optional tag 3. It follows the same null-means-absent rules as sweepLimit.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sweepParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sweepParam
		{
			get
			{
				XLua.__XLua_Gen_Delegate25 __Hotfix0 = __Hotfix0_get_sweepParam;
				if (__Hotfix0 != null) return __Hotfix0(this);
				return _sweepParam ?? "";
			}
			set
			{
				XLua.__XLua_Gen_Delegate5 __Hotfix0 = __Hotfix0_set_sweepParam;
				if (__Hotfix0 != null) { __Hotfix0(this, value); return; }
				_sweepParam = value;
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sweepParamSpecified
		{
			get
			{
				XLua.__XLua_Gen_Delegate1 __Hotfix0 = __Hotfix0_get_sweepParamSpecified;
				if (__Hotfix0 != null) return __Hotfix0(this);
				return _sweepParam != null;
			}
			set
			{
				XLua.__XLua_Gen_Delegate24 __Hotfix0 = __Hotfix0_set_sweepParamSpecified;
				if (__Hotfix0 != null) { __Hotfix0(this, value); return; }
				// Same rule as for sweepLimit: true on a null field stores the getter's result,
				// false on a set field stores null.
				if (value == (_sweepParam == null)) _sweepParam = value ? sweepParam : null;
			}
		}
		private bool ShouldSerializesweepParam()
		{
			XLua.__XLua_Gen_Delegate1 __Hotfix0 = __Hotfix0_ShouldSerializesweepParam;
			if (__Hotfix0 != null) return __Hotfix0(this);
			// Controls whether tag 3 is written.
			return sweepParamSpecified;
		}
		private void ResetsweepParam()
		{
			XLua.__XLua_Gen_Delegate0 __Hotfix0 = __Hotfix0_ResetsweepParam;
			if (__Hotfix0 != null) { __Hotfix0(this); return; }
			sweepParamSpecified = false;
		}
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 __Hotfix0 = __Hotfix0_global_GetExtensionObject;
			if (__Hotfix0 != null) return __Hotfix0(this, createIfMissing);
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;

		static XLua.__XLua_Gen_Delegate2270 __Hotfix0_get_list = null;
		static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sweepLimit = null;
		static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sweepLimit = null;
		static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_sweepLimitSpecified = null;
		static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_sweepLimitSpecified = null;
		static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializesweepLimit = null;
		static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetsweepLimit = null;
		static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sweepParam = null;
		static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sweepParam = null;
		static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_sweepParamSpecified = null;
		static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_sweepParamSpecified = null;
		static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializesweepParam = null;
		static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetsweepParam = null;
		static XLua.__XLua_Gen_Delegate1815 __Hotfix0_global_GetExtensionObject = null;

		/// <summary>
		/// The hook runs after the list initializer. Both strings start out null and therefore
		/// absent.
		/// </summary>
		public S_C_Private_Boss_List()
		{
			XLua.__XLua_Gen_Delegate0 __Hotfix0 = _c__Hotfix0_ctor;
			if (__Hotfix0 != null) __Hotfix0(this);
			return;
		}
	 }
}
