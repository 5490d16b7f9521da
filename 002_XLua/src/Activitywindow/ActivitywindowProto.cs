/*
 * Defines protobuf-net message contracts for an activity window and an activity namespace named
 * ActZbgSpace. Each property's wire number and encoding come from its ProtoMember attribute. Every
 * constructor, accessor and helper first checks a private static delegate for its class and
 * member. When that delegate is set, it replaces the built-in body completely; when it is null,
 * the plain field logic runs. Optional scalars keep a nullable backing field, with Specified,
 * ShouldSerialize and Reset members built on it. Required scalars and get-only lists are backed by
 * plain fields.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.IO;
using global::System.Text;
using global::XLua;
namespace Activitywindow
{
	#region  Messages
	
	/// <summary>
	/// （拉回记录列表）
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "FindBackAward")]
	public class FindBackAward : global::ProtoBuf.IExtensible
	{
		//拉回副本Id
		private global::Activitywindow.FuBenId _nFbId = default(global::Activitywindow.FuBenId);
		//拉回费用
		private int? _nNeedMoney;
		//拉回获得的Id
		private readonly global::System.Collections.Generic.List<int> _nItemId = new global::System.Collections.Generic.List<int>();
		//拉回获得的数量
		private readonly global::System.Collections.Generic.List<double> _nCount = new global::System.Collections.Generic.List<double>();

		/// <summary>
		/// Field initializers run before this body, so both lists already exist when the
		/// constructor hook receives the instance. With no hook, the object starts with empty
		/// lists, a null nFbId and an unset nNeedMoney.
		/// </summary>
		public FindBackAward()
		{
			var hotfix = _c__Hotfix0_ctor;
			if (hotfix != null)
			{
				hotfix(this);
			}
		}

		/// <summary>
		/// Field 1 is a nested FuBenId message. It stays null until assigned or read from the wire,
		/// and DefaultValue(null) declares null as its default. Callers reading nFbId.nId must
		/// handle the null case.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="nFbId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Activitywindow.FuBenId nFbId
		{
			// Every accessor in this file uses the same pattern. The static hook is copied into a
			// local and tested. A non-null hook's result is returned as is, and the backing field
			// is never read.
			get 
			{
				var hotfix = __Hotfix0_get_nFbId;
				if (hotfix != null)
				{
					return __Hotfix0_get_nFbId(this);
				}
				else
				{
					return _nFbId;
				}	
			}
			// When a setter hook is present, _nFbId is not assigned here. The stored value changes
			// only if the hook writes it through some other route.
			set 
			{
				var hotfix = __Hotfix0_set_nFbId;
				if (hotfix != null)
				{
					__Hotfix0_set_nFbId(this, value);
				}
				else
				{
					_nFbId = value;
				}
			}
		}

		//拉回费用
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="nNeedMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nNeedMoney
		{
			// An unset field reads as 0 because of the null-coalesce. Use nNeedMoneySpecified to
			// tell a sent 0 apart from an absent field 2.
			get 
			{
				var hotfix = __Hotfix0_get_nNeedMoney;
				if (hotfix != null)
				{
					return __Hotfix0_get_nNeedMoney(this);
				}
				else
				{
					return _nNeedMoney ?? default(int);
				}	
			}
			// Any assignment, including 0, stores a non-null value, so the field becomes specified
			// and will be written.
			set
			{
				var hotfix = __Hotfix0_set_nNeedMoney;
				if (hotfix != null)
				{
					__Hotfix0_set_nNeedMoney(this, value);
				}
				else
				{
					_nNeedMoney = value;
				}
			}
		}
		/// <summary>
		/// Presence flag for field 2, derived from whether _nNeedMoney is null. It is hidden from
		/// XML serialization and property browsers, so it does not appear as a second data member.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nNeedMoneySpecified
		{
			get 
			{
				 var hotfix = __Hotfix0_get_nNeedMoneySpecified;
				 if (hotfix != null)
				{
					return __Hotfix0_get_nNeedMoneySpecified(this);
				}
				else
				{
					return _nNeedMoney != null;
				}
			}
			// Changes presence only when the requested state differs from the current one.
			// Example: the field is null and true is assigned, so the getter supplies 0 and the
			// field becomes 0. The field is 5 and true is assigned, so nothing changes. The field
			// is 5 and false is assigned, so it becomes null.
			set 
			{
				var hotfix = __Hotfix0_set_nNeedMoneySpecified;
				if (hotfix != null)
				{
					__Hotfix0_set_nNeedMoneySpecified(this, value);
				}
				else
				{
					// value == (field is null) holds exactly when the requested presence is the
					// opposite of the current presence. When both already agree, the branch is
					// skipped.
					if (value == (_nNeedMoney == null))
					{
						// Reads through the public getter, not the field. An installed get-hook
						// therefore decides which value gets stored when presence is switched on.
						_nNeedMoney = value ? this.nNeedMoney : (int?)null;
					}
				}
			}
		}
		/// <summary>
		/// protobuf-net finds this private method by its ShouldSerialize-plus-property-name
		/// pattern. Returning false leaves field 2 off the wire.
		/// </summary>
		private bool ShouldSerializenNeedMoney()
		{
			 var hotfix = __Hotfix0_ShouldSerializenNeedMoney;
			 if (hotfix != null)
			{
				return __Hotfix0_ShouldSerializenNeedMoney(this);
			}
			else
			{
				return nNeedMoneySpecified;
			}
		}
		/// <summary>
		/// Reset-plus-name convention from System.ComponentModel. It clears the value back to null
		/// through the Specified setter, so a set-hook on that setter also applies here.
		/// </summary>
		private void ResetnNeedMoney()
		{
			 var hotfix = __Hotfix0_ResetnNeedMoney;
			 if (hotfix != null)
			{
				 __Hotfix0_ResetnNeedMoney(this);
			}
			else
			{
				nNeedMoneySpecified = false;
			}
		}

		//拉回获得的Id
		[global::ProtoBuf.ProtoMemberAttribute(3, Name="nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> nItemId
		{
			// Get-only list for repeated field 3. Deserialization adds decoded values to this same
			// instance, and an empty list writes nothing for the field.
			get 
			{
				var hotfix = __Hotfix0_get_nItemId;
				if (hotfix != null)
				{
					return __Hotfix0_get_nItemId(this);
				}
				else
				{
					return _nItemId;
				}	
			}
		}

		//拉回获得的数量
		[global::ProtoBuf.ProtoMemberAttribute(4, Name="nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<double> nCount
		{
			// Get-only list for repeated field 4. It is filled in place in the same way as
			// nItemId.
			get 
			{
				var hotfix = __Hotfix0_get_nCount;
				if (hotfix != null)
				{
					return __Hotfix0_get_nCount(this);
				}
				else
				{
					return _nCount;
				}	
			}
		}
		
		/// <summary>
		/// Storage for fields this contract does not declare. It stays null until protobuf-net asks
		/// for it with createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Implemented explicitly, so it is reachable only through the IExtensible interface.
		/// Without a hook, Extensible.GetExtensionObject creates the store on demand when
		/// createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			var hotfix = __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean;
			if (hotfix != null)
			{
				return __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean(this, createIfMissing);
			}
			else
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		#region Hotfix
		/// <summary>
		/// One static delegate per hooked member, shared by all instances of this class. Each
		/// receives the instance as object. Leaving any of them null keeps the built-in behavior
		/// for that member alone.
		/// </summary>
		private static Action<object> _c__Hotfix0_ctor;
		private static Func<object, FuBenId> __Hotfix0_get_nFbId;
		private static Action<object, FuBenId> __Hotfix0_set_nFbId;
		private static Func<object, int> __Hotfix0_get_nNeedMoney;
		private static Action<object, int> __Hotfix0_set_nNeedMoney;
		private static Func<object, bool> __Hotfix0_get_nNeedMoneySpecified;
		private static Action<object, bool> __Hotfix0_set_nNeedMoneySpecified;
		private static Func<object, bool> __Hotfix0_ShouldSerializenNeedMoney;
		private static Action<object> __Hotfix0_ResetnNeedMoney;
		private static Func<object, List<int>> __Hotfix0_get_nItemId;
		private static Func<object, List<double>> __Hotfix0_get_nCount;
		private static Func<object, bool, ProtoBuf.IExtension> __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean;
		#endregion
	}		

	/// <summary>
	/// 一键拉回
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "OneKeyFindBackFlag")]
	public class OneKeyFindBackFlag : global::ProtoBuf.IExtensible
	{
		//是否一键拉回
		private int? _nFlag;

		/// <summary>
		/// Single optional flag, field 1. It is unset until assigned, so an unmodified instance
		/// serializes to an empty message.
		/// </summary>
		public OneKeyFindBackFlag()
		{
			var hotfix = _c__Hotfix0_ctor;
			if (hotfix != null)
			{
				hotfix(this);
			}
		}
		
		/// <summary>
		/// Reads 0 when unset, so 0 and absent look the same here. nFlagSpecified tells them apart.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="nFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nFlag
		{
			get 
			{
				var hotfix = __Hotfix0_get_nFlag;
				if (hotfix != null)
				{
					return __Hotfix0_get_nFlag(this);
				}
				else
				{
					return _nFlag ?? default(int);
				}	
			}
			set 
			{
				var hotfix = __Hotfix0_set_nFlag;
				if (hotfix != null)
				{
					__Hotfix0_set_nFlag(this, value);
				}
				else
				{
					_nFlag = value;
				}
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nFlagSpecified
		{
			get 
			{
				var hotfix = __Hotfix0_get_nFlagSpecified;
				if (hotfix != null)
				{
					return __Hotfix0_get_nFlagSpecified(this);
				}
				else
				{
					return _nFlag != null;
				}
			}
			// Same presence toggle as nNeedMoneySpecified. Turning presence on for an unset flag
			// stores the getter's value, which is 0 without a hook.
			set 
			{
				var hotfix = __Hotfix0_set_nFlagSpecified;
				if (hotfix != null)
				{
					__Hotfix0_set_nFlagSpecified(this, value);
				}
				else
				{
					if (value == (_nFlag == null))
					{
						_nFlag = value ? this.nFlag : (int?)null;
					}
				}
			}
		}
		/// <summary>
		/// Drives protobuf-net's decision to write field 1. It mirrors nFlagSpecified, or the
		/// hook's answer when one is installed.
		/// </summary>
		private bool ShouldSerializenFlag()
		{
			var hotfix = __Hotfix0_ShouldSerializenFlag;
			if (hotfix != null)
			{
				return __Hotfix0_ShouldSerializenFlag(this);
			}
			else
			{
				return nFlagSpecified;
			}
		}
		/// <summary>
		/// Clears _nFlag to null through the Specified setter.
		/// </summary>
		private void ResetnFlag()
		{
			var hotfix = __Hotfix0_ResetnFlag;
			if (hotfix != null)
			{
				__Hotfix0_ResetnFlag(this);
			}
			else
			{
				nFlagSpecified = false;
			}
		}
		
		/// <summary>
		/// Lazily created store for fields outside this contract.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			var hotfix = __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean;
			if (hotfix != null)
			{
				return __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean(this, createIfMissing);
			}
			else
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		#region Hotfix
		/// <summary>
		/// Static hooks for this class. A null entry means the default code path runs.
		/// </summary>
		private static Action<object> _c__Hotfix0_ctor;
		private static Func<object, int> __Hotfix0_get_nFlag;
		private static Action<object, int> __Hotfix0_set_nFlag;
		private static Func<object, bool> __Hotfix0_get_nFlagSpecified;
		private static Action<object, bool> __Hotfix0_set_nFlagSpecified;
		private static Func<object, bool> __Hotfix0_ShouldSerializenFlag;
		private static Action<object> __Hotfix0_ResetnFlag;
		private static Func<object, bool, ProtoBuf.IExtension> __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean;
		#endregion
	}		
	
	/// <summary>
	/// （副本Id）
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "FuBenId")]
	public class FuBenId : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Backing list for the repeated field 1. It is created once and never replaced, so
		/// references taken from nId stay valid.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _nId = new global::System.Collections.Generic.List<int>();

		public FuBenId()
		{
			var hotfix = _c__Hotfix0_ctor;
			if (hotfix != null)
			{
				hotfix(this);
			}
		}
		
		/// <summary>
		/// Get-only list. Deserialization appends into it, so it is never swapped for a new list.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name="nId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> nId
		{
			get 
			{
				var hotfix = __Hotfix0_get_nId;
				if (hotfix != null)
				{
					return __Hotfix0_get_nId(this);
				}
				else
				{
					return _nId;
				}	
			}
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Returns the unknown-field store, creating it only when asked to.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			var hotfix = __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean;
			if (hotfix != null)
			{
				return __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean(this, createIfMissing);
			}
			else
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		#region Hotfix
		/// <summary>
		/// Per-class hook slots, unset by default.
		/// </summary>
		private static Action<object> _c__Hotfix0_ctor;
		private static Func<object, List<int>> __Hotfix0_get_nId;
		private static Func<object, bool, ProtoBuf.IExtension> __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean;
		#endregion
	}
	
	/// <summary>
	/// （每日活跃度）
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "HuoYueDu")]
	public class HuoYueDu : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Repeated field 1, filled in place.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _nState = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Nullable so that an absent field 2 can be told apart from a received 0.
		/// </summary>
		private int? _nPoint;

		public HuoYueDu()
		{
			var hotfix = _c__Hotfix0_ctor;
			if (hotfix != null)
			{
				hotfix(this);
			}
		}
		
		/// <summary>
		/// Returned by reference. Callers that modify this list change the message's contents
		/// directly.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name="nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> nState
		{
			get 
			{
				var hotfix = __Hotfix0_get_nState;
				if (hotfix != null)
				{
					return __Hotfix0_get_nState(this);
				}
				else
				{
					return _nState;
				}	
			}
		}

		/// <summary>
		/// Reads 0 when field 2 was never set. Assigning any value marks it present.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="nPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nPoint
		{
			get 
			{
				var hotfix = __Hotfix0_get_nPoint;
				if(hotfix != null)
				{
					return __Hotfix0_get_nPoint(this);
				}
				else
				{
					return _nPoint ?? default(int);
				}	
			}
			set 
			{
				var hotfix = __Hotfix0_set_nPoint;
				if(hotfix != null)
				{
					__Hotfix0_set_nPoint(this, value);
				}
				else
				{
					_nPoint = value;
				}
			}
		}
		/// <summary>
		/// True exactly when _nPoint holds a value, unless a hook answers instead.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nPointSpecified
		{
			get 
			{
				var hotfix = __Hotfix0_get_nPointSpecified;
				if(hotfix != null)
				{
					return __Hotfix0_get_nPointSpecified(this);
				}
				else
				{
					return _nPoint != null;
				}
			}
			set 
			{
				var hotfix = __Hotfix0_set_nPointSpecified;
				if(hotfix != null)
				{
					__Hotfix0_set_nPointSpecified(this, value);
				}
				else
				{
					// Flips presence only on a real change. Example: null with true assigned
					// stores the getter's 0, and a stored 7 with false assigned becomes null.
					if (value == (_nPoint == null))
					{
						_nPoint = value ? this.nPoint : (int?) null;
					}
				}
			}
		}
		/// <summary>
		/// Checked by protobuf-net before writing field 2. Returning false skips it.
		/// </summary>
		private bool ShouldSerializenPoint()
		{
			var hotfix = __Hotfix0_ShouldSerializenPoint;
			if(hotfix != null)
			{
				return __Hotfix0_ShouldSerializenPoint(this);
			}
			else
			{
				return nPointSpecified;
			}
		}
		/// <summary>
		/// Resets nPoint to unset, not to 0.
		/// </summary>
		private void ResetnPoint()
		{
			var hotfix = __Hotfix0_ResetnPoint;
			if(hotfix != null)
			{
				__Hotfix0_ResetnPoint(this);
			}
			else
			{
				nPointSpecified = false;
			}
		}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			var hotfix = __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean;
			if (hotfix != null)
			{
				return __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean(this, createIfMissing);
			}
			else
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		#region Hotfix
		/// <summary>
		/// Static hook slots shared across all HuoYueDu instances.
		/// </summary>
		private static Action<object> _c__Hotfix0_ctor;
		private static Func<object, List<int>> __Hotfix0_get_nState;
		private static Func<object, int> __Hotfix0_get_nPoint;
		private static Action<object, int> __Hotfix0_set_nPoint;
		private static Func<object, bool> __Hotfix0_get_nPointSpecified;
		private static Action<object, bool> __Hotfix0_set_nPointSpecified;
		private static Func<object, bool> __Hotfix0_ShouldSerializenPoint;
		private static Action<object> __Hotfix0_ResetnPoint;
		private static Func<object, bool, ProtoBuf.IExtension> __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean;
		#endregion
	}
	
	/// <summary>
	/// C-&gt;S 点击秒杀任务
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "C_S_ClickMiaoTask")]
	public class C_S_ClickMiaoTask : global::ProtoBuf.IExtensible
	{
		//是否是限时任务
		private int _nIsLimitTask;
		//活动ID
		private int _nActivityId;

		/// <summary>
		/// Both fields are required plain ints with no presence tracking. A fresh instance holds 0
		/// in each, and both are written.
		/// </summary>
		public C_S_ClickMiaoTask()
		{
			var hotfix = _c__Hotfix0_ctor;
			if (hotfix != null)
			{
				hotfix(this);
			}
		}
		
		/// <summary>
		/// IsRequired makes field 1 go on the wire even when it is 0, so no ShouldSerialize or
		/// Specified members exist for it.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="nIsLimitTask", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nIsLimitTask
		{
			get 
			{
				var hotfix = __Hotfix0_get_nIsLimitTask;
				if (hotfix != null)
				{
					return __Hotfix0_get_nIsLimitTask(this);
				}
				else
				{
					return _nIsLimitTask;
				}	
			}
			set 
			{
				var hotfix = __Hotfix0_set_nIsLimitTask;
				if (hotfix != null)
				{
					__Hotfix0_set_nIsLimitTask(this, value);
				}
				else
				{
					_nIsLimitTask = value;
				}
			}
		}

		/// <summary>
		/// Field 2, required like field 1. It is always written, including when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="nActivityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nActivityId
		{
			get 
			{
				var hotfix = __Hotfix0_get_nActivityId;
				if (hotfix != null)
				{
					return __Hotfix0_get_nActivityId(this);
				}
				else
				{
					return _nActivityId;
				}	
			}
			set 
			{
				var hotfix = __Hotfix0_set_nActivityId;
				if (hotfix != null)
				{
					__Hotfix0_set_nActivityId(this, value);
				}
				else
				{
					_nActivityId = value;
				}
			}
		}
		
		/// <summary>
		/// Unknown-field store, created on first request with createIfMissing.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			var hotfix = __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean;
			if (hotfix != null)
			{
				return __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean(this, createIfMissing);
			}
			else
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		#region Hotfix
		/// <summary>
		/// Hook slots for this request message. Null entries leave the plain field logic in place.
		/// </summary>
		private static Action<object> _c__Hotfix0_ctor;
		private static Func<object, int> __Hotfix0_get_nIsLimitTask;
		private static Action<object, int> __Hotfix0_set_nIsLimitTask;
		private static Func<object, int> __Hotfix0_get_nActivityId;
		private static Action<object, int> __Hotfix0_set_nActivityId;
		private static Func<object, bool, ProtoBuf.IExtension> __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean;
		#endregion
	}
	
	#endregion
}
namespace ActZbgSpace
{
	#region  Messages
	
	/// <summary>
	/// VIP补给信息
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "sActZbgVipAwardInfo")]
	public class sActZbgVipAwardInfo : global::ProtoBuf.IExtensible
	{
		//需求VIP等级
		private int _nVipLv;
		//需求刷新次数
		private int _nNeedRefreshCount;
		//奖励信息
		private global::CommonSpace.ItemNode _itemInfo;
		//奖励状态
		private int _nAwardState;

		/// <summary>
		/// Three required ints start at 0. The required itemInfo reference stays null until
		/// assigned, because neither the initializers nor this constructor creates one.
		/// </summary>
		public sActZbgVipAwardInfo()
		{
			var hotfix = _c__Hotfix0_ctor;
			if (hotfix != null)
			{
				hotfix(this);
			}
		}
		
		/// <summary>
		/// Required field 1, always written including 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="nVipLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nVipLv
		{
			get 
			{
				var hotfix = __Hotfix0_get_nVipLv;
				if (hotfix != null)
				{
					return __Hotfix0_get_nVipLv(this);
				}
				else
				{
					return _nVipLv;
				}	
			}
			set 
			{
				var hotfix = __Hotfix0_set_nVipLv;
				if (hotfix != null)
				{
					__Hotfix0_set_nVipLv(this, value);
				}
				else
				{
					_nVipLv = value;
				}
			}
		}

		//需求刷新次数
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="nNeedRefreshCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nNeedRefreshCount
		{
			get 
			{
				var hotfix = __Hotfix0_get_nNeedRefreshCount;
				if (hotfix != null)
				{
					return __Hotfix0_get_nNeedRefreshCount(this);
				}
				else
				{
					return _nNeedRefreshCount;
				}	
			}
			set 
			{
				var hotfix = __Hotfix0_set_nNeedRefreshCount;
				if (hotfix != null)
				{
					__Hotfix0_set_nNeedRefreshCount(this, value);
				}
				else
				{
					_nNeedRefreshCount = value;
				}
			}
		}

		//奖励信息
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name="itemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::CommonSpace.ItemNode itemInfo
		{
			// Returns the stored ItemNode reference itself, so changes made through it alter this
			// message.
			get 
			{
				var hotfix = __Hotfix0_get_itemInfo;
				if (hotfix != null)
				{
					return __Hotfix0_get_itemInfo(this);
				}
				else
				{
					return _itemInfo;
				}		
			}
			set 
			{
				var hotfix = __Hotfix0_set_itemInfo;
				if (hotfix != null)
				{
					__Hotfix0_set_itemInfo(this, value);
				}
				else
				{
					_itemInfo = value;
				}
			}
		}

		//奖励状态
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name="nAwardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nAwardState
		{
			// Required field 4, a plain int that is written even when 0.
			get 
			{
				var hotfix = __Hotfix0_get_nAwardState;
				if (hotfix != null)
				{
					return __Hotfix0_get_nAwardState(this);
				}
				else
				{
					return _nAwardState;
				}	
			}
			set 
			{
				var hotfix = __Hotfix0_set_nAwardState;
				if (hotfix != null)
				{
					__Hotfix0_set_nAwardState(this, value);
				}
				else
				{
					_nAwardState = value;
				}
			}
		}
		
		/// <summary>
		/// Holds fields not declared in this contract. It is created on demand.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			var hotfix = __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean;
			if (hotfix != null)
			{
				return __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean(this, createIfMissing);
			}
			else
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		#region Hotfix
		/// <summary>
		/// Static per-member hooks. Each is consulted on every call, so one can be set or cleared
		/// at any time.
		/// </summary>
		private static Action<object> _c__Hotfix0_ctor;
		private static Func<object, int> __Hotfix0_get_nVipLv;
		private static Action<object, int> __Hotfix0_set_nVipLv;
		private static Func<object, int> __Hotfix0_get_nNeedRefreshCount;
		private static Action<object, int> __Hotfix0_set_nNeedRefreshCount;
		private static Func<object, global::CommonSpace.ItemNode> __Hotfix0_get_itemInfo;
		private static Action<object, global::CommonSpace.ItemNode> __Hotfix0_set_itemInfo;
		private static Func<object, int> __Hotfix0_get_nAwardState;
		private static Action<object, int> __Hotfix0_set_nAwardState;
		private static Func<object, bool, ProtoBuf.IExtension> __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean;
		#endregion
	}		

	/// <summary>
	/// 状态通知
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = "Msg_S2C_ActZbg_Send_Main")]
	public class Msg_S2C_ActZbg_Send_Main : global::ProtoBuf.IExtensible
	{
		//商品列表
		private readonly global::System.Collections.Generic.List<global::CommonSpace.AwardItemNode> _goodsList = new global::System.Collections.Generic.List<global::CommonSpace.AwardItemNode>();
		//稀有商品
		private readonly global::System.Collections.Generic.List<global::CommonSpace.ItemNode> _rareItemList = new global::System.Collections.Generic.List<global::CommonSpace.ItemNode>();
		//VIP补给列表
		private readonly global::System.Collections.Generic.List<ActZbgSpace.sActZbgVipAwardInfo> _vipAwardList = new global::System.Collections.Generic.List<ActZbgSpace.sActZbgVipAwardInfo>();
		//刷新所需货币数量
		private int _nRefreshCost;
		//刷新剩余时间
		private int _nRefreshRemainTime;
		//剩余刷新次数
		private int _nTotalRefreshCount;
		//活动剩余时间
		private int _nActRemainTime;
		//是否有刷新道具
		private bool _bHaveRefreshItem;
		//是否一键刷新
		private bool _bOneKeyRefresh;

		/// <summary>
		/// The three lists start empty, and the required ints and bools start at 0 and false. All
		/// six scalars are written whether or not they were assigned.
		/// </summary>
		public Msg_S2C_ActZbg_Send_Main()
		{
			var hotfix = _c__Hotfix0_ctor;
			if (hotfix != null)
			{
				hotfix(this);
			}
		}
		
		/// <summary>
		/// Repeated message field 1. Each element is encoded as a nested message, and the list is
		/// filled in place on read.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name="goodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::CommonSpace.AwardItemNode> goodsList
		{
			get 
			{
				var hotfix = __Hotfix0_get_goodsList;
				if (hotfix != null)
				{
					return __Hotfix0_get_goodsList(this);
				}
				else
				{
					return _goodsList;
				}	
			}
		}

		//稀有商品
		[global::ProtoBuf.ProtoMemberAttribute(2, Name="rareItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::CommonSpace.ItemNode> rareItemList
		{
			// Repeated field 2, get-only and appended to during deserialization.
			get 
			{
				var hotfix = __Hotfix0_get_rareItemList;
				if(hotfix != null)
				{
					return __Hotfix0_get_rareItemList(this);
				}
				else
				{
					return _rareItemList;
				}	
			}
		}
		//VIP补给列表
		[global::ProtoBuf.ProtoMemberAttribute(3, Name="vipAwardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ActZbgSpace.sActZbgVipAwardInfo> vipAwardList
		{
			// Repeated field 3. Each element is a full sActZbgVipAwardInfo with its own hooks and
			// required fields.
			get 
			{
				var hotfix = __Hotfix0_get_vipAwardList;
				if(hotfix != null)
				{
					return __Hotfix0_get_vipAwardList(this);
				}
				else
				{
					return _vipAwardList;
				}	
			}
		}

		//刷新所需货币数量
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name="nRefreshCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRefreshCost
		{
			// Required field 4. It has no nullable backing, so an unassigned cost goes out as 0.
			get 
			{
				var hotfix = __Hotfix0_get_nRefreshCost;
				if(hotfix != null)
				{
					return __Hotfix0_get_nRefreshCost(this);
				}
				else
				{
					return _nRefreshCost;
				}	
			}
			set 
			{
				var hotfix = __Hotfix0_set_nRefreshCost;
				if(hotfix != null)
				{
					__Hotfix0_set_nRefreshCost(this, value);
				}
				else
				{
					_nRefreshCost = value;
				}
			}
		}

		//刷新剩余时间
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name="nRefreshRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRefreshRemainTime
		{
			get 
			{
				var hotfix = __Hotfix0_get_nRefreshRemainTime;
				if(hotfix != null)
				{
					return __Hotfix0_get_nRefreshRemainTime(this);
				}
				else
				{
					return _nRefreshRemainTime;
				}	
			}
			set 
			{
				var hotfix = __Hotfix0_set_nRefreshRemainTime;
				if(hotfix != null)
				{
					__Hotfix0_set_nRefreshRemainTime(this, value);
				}
				else
				{
					_nRefreshRemainTime = value;
				}
			}
		}

		//剩余刷新次数
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name="nTotalRefreshCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nTotalRefreshCount
		{
			get 
			{
				var hotfix = __Hotfix0_get_nTotalRefreshCount;
				if(hotfix != null)
				{
					return __Hotfix0_get_nTotalRefreshCount(this);
				}
				else
				{
					return _nTotalRefreshCount;
				}
			}
			set 
			{
				var hotfix = __Hotfix0_set_nTotalRefreshCount;
				if(hotfix != null)
				{
					__Hotfix0_set_nTotalRefreshCount(this, value);
				}
				else
				{
					_nTotalRefreshCount = value;
				}
			}
		}

		//活动剩余时间
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name="nActRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nActRemainTime
		{
			get 
			{
				var hotfix = __Hotfix0_get_nActRemainTime;
				if(hotfix != null)
				{
					return __Hotfix0_get_nActRemainTime(this);
				}
				else
				{
					return _nActRemainTime;
				}	
			}
			set 
			{
				var hotfix = __Hotfix0_set_nActRemainTime;
				if(hotfix != null)
				{
					__Hotfix0_set_nActRemainTime(this, value);
				}
				else
				{
					_nActRemainTime = value;
				}
			}
		}

		//是否有刷新道具
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name="bHaveRefreshItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bHaveRefreshItem
		{
			// A bool with the Default format is encoded as a varint 0 or 1. As a required field,
			// false is also written.
			get 
			{
				var hotfix = __Hotfix0_get_bHaveRefreshItem;
				if (hotfix != null)
				{
					return __Hotfix0_get_bHaveRefreshItem(this);
				}
				else
				{
					return _bHaveRefreshItem;
				}	
			}
			set 
			{
				var hotfix = __Hotfix0_set_bHaveRefreshItem;
				if (hotfix != null)
				{
					__Hotfix0_set_bHaveRefreshItem(this, value);
				}
				else
				{
					_bHaveRefreshItem = value;
				}
			}
		}

		//是否一键刷新
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name="bOneKeyRefresh", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bOneKeyRefresh
		{
			// Required field 9, written the same way as bHaveRefreshItem.
			get 
			{
				var hotfix = __Hotfix0_get_bOneKeyRefresh;
				if (hotfix != null)
				{
					return __Hotfix0_get_bOneKeyRefresh(this);
				}
				else
				{
					return _bOneKeyRefresh;
				}	
			}
			set 
			{
				var hotfix = __Hotfix0_set_bOneKeyRefresh;
				if (hotfix != null)
				{
					__Hotfix0_set_bOneKeyRefresh(this, value);
				}
				else
				{
					_bOneKeyRefresh = value;
				}
			}
		}
		
		/// <summary>
		/// Unknown-field store for this message. It stays null until requested with
		/// createIfMissing.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			var hotfix = __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean;
			if (hotfix != null)
			{
				return __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean(this, createIfMissing);
			}
			else
			{
				return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		#region Hotfix
		/// <summary>
		/// Hook slots for every accessor of this message. The lists have only getter hooks, because
		/// the lists have no setters.
		/// </summary>
		private static Action<object> _c__Hotfix0_ctor;
		private static Func<object, List<global::CommonSpace.AwardItemNode>> __Hotfix0_get_goodsList;
		private static Func<object, List<global::CommonSpace.ItemNode>> __Hotfix0_get_rareItemList;
		private static Func<object, List<sActZbgVipAwardInfo>> __Hotfix0_get_vipAwardList;
		private static Func<object, int> __Hotfix0_get_nRefreshCost;
		private static Action<object, int> __Hotfix0_set_nRefreshCost;
		private static Func<object, int> __Hotfix0_get_nRefreshRemainTime;
		private static Action<object, int> __Hotfix0_set_nRefreshRemainTime;
		private static Func<object, int> __Hotfix0_get_nTotalRefreshCount;
		private static Action<object, int> __Hotfix0_set_nTotalRefreshCount;
		private static Func<object, int> __Hotfix0_get_nActRemainTime;
		private static Action<object, int> __Hotfix0_set_nActRemainTime;
		private static Func<object, bool> __Hotfix0_get_bHaveRefreshItem;
		private static Action<object, bool> __Hotfix0_set_bHaveRefreshItem;
		private static Func<object, bool> __Hotfix0_get_bOneKeyRefresh;
		private static Action<object, bool> __Hotfix0_set_bOneKeyRefresh;
		private static Func<object, bool, ProtoBuf.IExtension> __Hotfix0_global__ProtoBuf_IExtensible_GetExtensionObject_Boolean;
		#endregion
	}		
	
	#endregion
}
