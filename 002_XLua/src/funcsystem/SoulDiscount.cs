/*
 * Declares protobuf-net contracts for a discount message: SoulDiscountNode holds module id,
 * countdown and discount as required ints, and s_c_soul_discount holds a get-only list of those
 * nodes at tag 1. Each accessor and the extension hook use a static XLua delegate when one is
 * assigned, and otherwise the private field.
 */
using System;
using XLua;
using ProtoBuf;
using System.Collections.Generic;
namespace funcsystem
{
	
	/// <summary>
	/// Three required ints at tags 1 to 3, each written even when zero, so a node with discount 0
	/// is still distinguishable on the wire.
	/// </summary>
	[Serializable, ProtoContract(Name = @"SoulDiscountNode")]
	public class SoulDiscountNode : IExtensible
	{
		public SoulDiscountNode()
		{
			if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); }
		}
		
		private int _moduleId;
		[ProtoMember(1, IsRequired = true, Name=@"moduleId", DataFormat = DataFormat.TwosComplement)]
		public int moduleId
		{
			get { return __Hotfix0_get_moduleId != null ? __Hotfix0_get_moduleId.Invoke(this) : _moduleId; }
			set { if (__Hotfix0_set_moduleId != null) { __Hotfix0_set_moduleId.Invoke(this, value); } else { _moduleId = value; } }
		}
		
		private int _countdown;
		[ProtoMember(2, IsRequired = true, Name=@"countdown", DataFormat = DataFormat.TwosComplement)]
		public int countdown
		{
			// A getter delegate, when set, supplies countdown in place of _countdown, both for
			// callers and for the serializer.
			get { return __Hotfix0_get_countdown != null ? __Hotfix0_get_countdown.Invoke(this) : _countdown; }
			set { if (__Hotfix0_set_countdown != null) { __Hotfix0_set_countdown.Invoke(this, value); } else { _countdown = value; } }
		}
		
		private int _discount;
		[ProtoMember(3, IsRequired = true, Name=@"discount", DataFormat = DataFormat.TwosComplement)]
		public int discount
		{
			get { return __Hotfix0_get_discount != null ? __Hotfix0_get_discount.Invoke(this) : _discount; }
			set { if (__Hotfix0_set_discount != null) { __Hotfix0_set_discount.Invoke(this, value); } else { _discount = value; } }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return __Hotfix0_GetExtensionObject != null ? __Hotfix0_GetExtensionObject.Invoke(this, createIfMissing) : Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_moduleId = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_moduleId = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_countdown = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_countdown = null;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_discount = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_discount = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
	}
	
	[Serializable, ProtoContract(Name = @"s_c_soul_discount")]
	public class s_c_soul_discount : IExtensible
	{
		public s_c_soul_discount()
		{
			// The list exists before the constructor delegate runs, so both that delegate and
			// decoding can append nodes without a null check.
			this._list = new List<SoulDiscountNode>();
			if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); }
		}
		
		/// <summary>
		/// It is readonly with no setter, so decoding adds SoulDiscountNode entries to this
		/// instance. An empty message leaves it empty rather than null.
		/// </summary>
		private readonly List<SoulDiscountNode> _list;
		[ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
		public List<SoulDiscountNode> list
		{
			// When the getter delegate is set, serialization works on whatever list it returns
			// instead of _list.
			get { return __Hotfix0_get_list != null ? __Hotfix0_get_list.Invoke(this) : _list; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return __Hotfix0_GetExtensionObject != null ? __Hotfix0_GetExtensionObject.Invoke(this, createIfMissing) : Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
		private static XLua.__XLua_Gen_Delegate1868 __Hotfix0_get_list = null;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = null;
	}
	
}
