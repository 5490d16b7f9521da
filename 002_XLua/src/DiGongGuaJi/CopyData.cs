/*
 * Declares six protobuf-net message contracts built from required ints. MultExpNode groups three
 * values, and S_C_PanelData and S_C_UpdateMultExpInfo each wrap one MultExpNode at tag 1.
 * C_S_ReqTransfer carries two ints, while S_C_UpdateRemainOnHookTime and S_C_CopyCountdown each
 * carry a single int at tag 1. Every member has the same two-path shape: a static delegate, copied
 * to a local and checked for null, takes over the member when installed, and otherwise the
 * property reads or writes its private field. Because protobuf-net serializes through these
 * properties, an installed getter or setter delegate also changes what is encoded or decoded.
 */
using System;
using System.Xml.Serialization;
using XLua;

namespace DiGongGuaJi
{
	/// <summary>
	/// This nested message is embedded by both S_C_PanelData and S_C_UpdateMultExpInfo, so any
	/// change to its tags affects both.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "MultExpNode")]
	[global::System.Serializable]
	public class MultExpNode : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Without a constructor delegate, all three ints start at 0.
		/// </summary>
		public MultExpNode()
		{
			Action<MultExpNode> action = MultExpNode._c__Hotfix0_ctor;
			if (action != null)
			{
				action(this);
			}
		}

		/// <summary>
		/// Tag 1 is a required TwosComplement varint. It is always written, even at 0, and a
		/// negative value takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nMult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nMult
		{
			get
			{
				Func<MultExpNode, int> hotfix__Hotfix0_get_nMult = MultExpNode.__Hotfix0_get_nMult;
				int num;
				if (hotfix__Hotfix0_get_nMult != null)
				{
					num = hotfix__Hotfix0_get_nMult(this);
				}
				else
				{
					num = this._nMult;
				}
				return num;
			}
			set
			{
				// With a setter delegate installed, _nMult is not written; the delegate alone
				// decides where the value goes.
				Action<MultExpNode, int> hotfix__Hotfix0_set_nMult = MultExpNode.__Hotfix0_set_nMult;
				if (hotfix__Hotfix0_set_nMult != null)
				{
					hotfix__Hotfix0_set_nMult(this, value);
				}
				else
				{
					this._nMult = value;
				}
			}
		}

		/// <summary>
		/// Tag 2 uses the same required int encoding. Its number must stay distinct from the other
		/// two tags in this message, or decoding would mix the values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "nRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRemainTime
		{
			get
			{
				Func<MultExpNode, int> hotfix__Hotfix0_get_nRemainTime = MultExpNode.__Hotfix0_get_nRemainTime;
				int num;
				if (hotfix__Hotfix0_get_nRemainTime != null)
				{
					num = hotfix__Hotfix0_get_nRemainTime(this);
				}
				else
				{
					num = this._nRemainTime;
				}
				return num;
			}
			set
			{
				Action<MultExpNode, int> hotfix__Hotfix0_set_nRemainTime = MultExpNode.__Hotfix0_set_nRemainTime;
				if (hotfix__Hotfix0_set_nRemainTime != null)
				{
					hotfix__Hotfix0_set_nRemainTime(this, value);
				}
				else
				{
					this._nRemainTime = value;
				}
			}
		}

		/// <summary>
		/// Tag 3 is a required int. Tags 1 to 3 together make up the whole MultExpNode body, apart
		/// from any unknown fields kept in the extension store.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "nFreeze", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nFreeze
		{
			get
			{
				Func<MultExpNode, int> hotfix__Hotfix0_get_nFreeze = MultExpNode.__Hotfix0_get_nFreeze;
				int num;
				if (hotfix__Hotfix0_get_nFreeze != null)
				{
					num = hotfix__Hotfix0_get_nFreeze(this);
				}
				else
				{
					num = this._nFreeze;
				}
				return num;
			}
			set
			{
				Action<MultExpNode, int> hotfix__Hotfix0_set_nFreeze = MultExpNode.__Hotfix0_set_nFreeze;
				if (hotfix__Hotfix0_set_nFreeze != null)
				{
					hotfix__Hotfix0_set_nFreeze(this, value);
				}
				else
				{
					this._nFreeze = value;
				}
			}
		}

		/// <summary>
		/// Without a delegate, Extensible.GetExtensionObject creates the extension store in
		/// extensionObject only when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			Func<MultExpNode, bool, global::ProtoBuf.IExtension> hotfix = MultExpNode.__Hotfix0_GetExtensionObject;
			if (hotfix != null)
			{
				return hotfix(this, createIfMissing);
			}
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		private int _nMult;

		private int _nRemainTime;

		private int _nFreeze;

		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// These static delegate slots are null unless assigned elsewhere and apply to every
		/// MultExpNode instance.
		/// </summary>
		private static Action<MultExpNode> _c__Hotfix0_ctor;

		private static Func<MultExpNode, int> __Hotfix0_get_nMult;

		private static Action<MultExpNode, int> __Hotfix0_set_nMult;

		private static Func<MultExpNode, int> __Hotfix0_get_nRemainTime;

		private static Action<MultExpNode, int> __Hotfix0_set_nRemainTime;

		private static Func<MultExpNode, int> __Hotfix0_get_nFreeze;

		private static Action<MultExpNode, int> __Hotfix0_set_nFreeze;

		private static Func<MultExpNode, bool, global::ProtoBuf.IExtension> __Hotfix0_GetExtensionObject;
	}

	/// <summary>
	/// Carries a single MultExpNode at tag 1. It has the same layout as S_C_UpdateMultExpInfo but
	/// is a separate contract type.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "S_C_PanelData")]
	[global::System.Serializable]
	public class S_C_PanelData : global::ProtoBuf.IExtensible
	{
		public S_C_PanelData()
		{
			Action<S_C_PanelData> action = S_C_PanelData._c__Hotfix0_ctor;
			if (action != null)
			{
				action(this);
			}
		}

		/// <summary>
		/// The nested message is required, but the backing field starts null, so code reading
		/// multExpInfo must handle null until it is assigned or decoded.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "multExpInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public MultExpNode multExpInfo
		{
			get
			{
				Func<S_C_PanelData, MultExpNode> hotfix__Hotfix0_get_multExpInfo = S_C_PanelData.__Hotfix0_get_multExpInfo;
				MultExpNode result;
				if (hotfix__Hotfix0_get_multExpInfo != null)
				{
					result = hotfix__Hotfix0_get_multExpInfo(this);
				}
				else
				{
					result = this._multExpInfo;
				}
				return result;
			}
			set
			{
				Action<S_C_PanelData, MultExpNode> hotfix__Hotfix0_set_multExpInfo = S_C_PanelData.__Hotfix0_set_multExpInfo;
				if (hotfix__Hotfix0_set_multExpInfo != null)
				{
					hotfix__Hotfix0_set_multExpInfo(this, value);
				}
				else
				{
					// The reference is stored as given, so the caller and this message share one
					// MultExpNode instance afterwards, and changes through either are visible to
					// both.
					this._multExpInfo = value;
				}
			}
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			Func<S_C_PanelData, bool, global::ProtoBuf.IExtension> hotfix = S_C_PanelData.__Hotfix0_GetExtensionObject;
			if (hotfix != null)
			{
				return hotfix(this, createIfMissing);
			}
			// Keeps unknown fields in extensionObject, creating the store only when
			// createIfMissing is true.
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		private MultExpNode _multExpInfo;

		private global::ProtoBuf.IExtension extensionObject;

		private static Action<S_C_PanelData> _c__Hotfix0_ctor;

		private static Func<S_C_PanelData, MultExpNode> __Hotfix0_get_multExpInfo;

		private static Action<S_C_PanelData, MultExpNode> __Hotfix0_set_multExpInfo;

		private static Func<S_C_PanelData, bool, global::ProtoBuf.IExtension> __Hotfix0_GetExtensionObject;
	}

	/// <summary>
	/// Two required ints at tags 1 and 2. Both start at 0 and are always written.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "C_S_ReqTransfer")]
	[global::System.Serializable]
	public class C_S_ReqTransfer : global::ProtoBuf.IExtensible
	{
		public C_S_ReqTransfer()
		{
			Action<C_S_ReqTransfer> action = C_S_ReqTransfer._c__Hotfix0_ctor;
			if (action != null)
			{
				action(this);
			}
		}

		/// <summary>
		/// Tag 1 is a required varint int, and 0 is written like any other value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nLayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLayer
		{
			get
			{
				Func<C_S_ReqTransfer, int> hotfix__Hotfix0_get_nLayer = C_S_ReqTransfer.__Hotfix0_get_nLayer;
				int num;
				if (hotfix__Hotfix0_get_nLayer != null)
				{
					num = hotfix__Hotfix0_get_nLayer(this);
				}
				else
				{
					num = this._nLayer;
				}
				return num;
			}
			set
			{
				// Under a setter delegate, _nLayer stays at its previous value unless the delegate
				// writes it.
				Action<C_S_ReqTransfer, int> hotfix__Hotfix0_set_nLayer = C_S_ReqTransfer.__Hotfix0_set_nLayer;
				if (hotfix__Hotfix0_set_nLayer != null)
				{
					hotfix__Hotfix0_set_nLayer(this, value);
				}
				else
				{
					this._nLayer = value;
				}
			}
		}

		/// <summary>
		/// Tag 2 is a required varint int; a negative index would take ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "nMonIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nMonIndex
		{
			get
			{
				Func<C_S_ReqTransfer, int> hotfix__Hotfix0_get_nMonIndex = C_S_ReqTransfer.__Hotfix0_get_nMonIndex;
				int num;
				if (hotfix__Hotfix0_get_nMonIndex != null)
				{
					num = hotfix__Hotfix0_get_nMonIndex(this);
				}
				else
				{
					num = this._nMonIndex;
				}
				return num;
			}
			set
			{
				Action<C_S_ReqTransfer, int> hotfix__Hotfix0_set_nMonIndex = C_S_ReqTransfer.__Hotfix0_set_nMonIndex;
				if (hotfix__Hotfix0_set_nMonIndex != null)
				{
					hotfix__Hotfix0_set_nMonIndex(this, value);
				}
				else
				{
					this._nMonIndex = value;
				}
			}
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			Func<C_S_ReqTransfer, bool, global::ProtoBuf.IExtension> hotfix = C_S_ReqTransfer.__Hotfix0_GetExtensionObject;
			if (hotfix != null)
			{
				return hotfix(this, createIfMissing);
			}
			// Without a delegate, the extension store is created lazily in extensionObject.
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		private int _nLayer;

		private int _nMonIndex;

		private global::ProtoBuf.IExtension extensionObject;

		private static Action<C_S_ReqTransfer> _c__Hotfix0_ctor;

		private static Func<C_S_ReqTransfer, int> __Hotfix0_get_nLayer;

		private static Action<C_S_ReqTransfer, int> __Hotfix0_set_nLayer;

		private static Func<C_S_ReqTransfer, int> __Hotfix0_get_nMonIndex;

		private static Action<C_S_ReqTransfer, int> __Hotfix0_set_nMonIndex;

		private static Func<C_S_ReqTransfer, bool, global::ProtoBuf.IExtension> __Hotfix0_GetExtensionObject;
	}

	/// <summary>
	/// A single required int at tag 1. Apart from the contract name, it has the same wire layout as
	/// S_C_CopyCountdown, so the bytes alone do not show which of the two was sent.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "S_C_UpdateRemainOnHookTime")]
	[global::System.Serializable]
	public class S_C_UpdateRemainOnHookTime : global::ProtoBuf.IExtensible
	{
		public S_C_UpdateRemainOnHookTime()
		{
			Action<S_C_UpdateRemainOnHookTime> action = S_C_UpdateRemainOnHookTime._c__Hotfix0_ctor;
			if (action != null)
			{
				action(this);
			}
		}

		/// <summary>
		/// Tag 1 is required, and negative values encode as ten-byte varints.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRemainTime
		{
			get
			{
				Func<S_C_UpdateRemainOnHookTime, int> hotfix__Hotfix0_get_nRemainTime = S_C_UpdateRemainOnHookTime.__Hotfix0_get_nRemainTime;
				int num;
				if (hotfix__Hotfix0_get_nRemainTime != null)
				{
					num = hotfix__Hotfix0_get_nRemainTime(this);
				}
				else
				{
					num = this._nRemainTime;
				}
				return num;
			}
			set
			{
				Action<S_C_UpdateRemainOnHookTime, int> hotfix__Hotfix0_set_nRemainTime = S_C_UpdateRemainOnHookTime.__Hotfix0_set_nRemainTime;
				if (hotfix__Hotfix0_set_nRemainTime != null)
				{
					hotfix__Hotfix0_set_nRemainTime(this, value);
				}
				else
				{
					// Without a setter delegate, the value is stored as is, with no range check,
					// so negative numbers are kept too.
					this._nRemainTime = value;
				}
			}
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			Func<S_C_UpdateRemainOnHookTime, bool, global::ProtoBuf.IExtension> hotfix = S_C_UpdateRemainOnHookTime.__Hotfix0_GetExtensionObject;
			if (hotfix != null)
			{
				return hotfix(this, createIfMissing);
			}
			// The unknown-field store is created here only when requested.
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		private int _nRemainTime;

		private global::ProtoBuf.IExtension extensionObject;

		private static Action<S_C_UpdateRemainOnHookTime> _c__Hotfix0_ctor;

		private static Func<S_C_UpdateRemainOnHookTime, int> __Hotfix0_get_nRemainTime;

		private static Action<S_C_UpdateRemainOnHookTime, int> __Hotfix0_set_nRemainTime;

		private static Func<S_C_UpdateRemainOnHookTime, bool, global::ProtoBuf.IExtension> __Hotfix0_GetExtensionObject;
	}

	/// <summary>
	/// Same body as S_C_PanelData: one required MultExpNode at tag 1.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "S_C_UpdateMultExpInfo")]
	[global::System.Serializable]
	public class S_C_UpdateMultExpInfo : global::ProtoBuf.IExtensible
	{
		public S_C_UpdateMultExpInfo()
		{
			Action<S_C_UpdateMultExpInfo> action = S_C_UpdateMultExpInfo._c__Hotfix0_ctor;
			if (action != null)
			{
				action(this);
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "multExpInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public MultExpNode multExpInfo
		{
			get
			{
				Func<S_C_UpdateMultExpInfo, MultExpNode> hotfix__Hotfix0_get_multExpInfo = S_C_UpdateMultExpInfo.__Hotfix0_get_multExpInfo;
				MultExpNode result;
				if (hotfix__Hotfix0_get_multExpInfo != null)
				{
					result = hotfix__Hotfix0_get_multExpInfo(this);
				}
				else
				{
					// Returns null on a fresh instance until multExpInfo is assigned or decoded.
					result = this._multExpInfo;
				}
				return result;
			}
			set
			{
				Action<S_C_UpdateMultExpInfo, MultExpNode> hotfix__Hotfix0_set_multExpInfo = S_C_UpdateMultExpInfo.__Hotfix0_set_multExpInfo;
				if (hotfix__Hotfix0_set_multExpInfo != null)
				{
					hotfix__Hotfix0_set_multExpInfo(this, value);
				}
				else
				{
					// Stores the given reference, so the MultExpNode is shared with the caller
					// rather than duplicated.
					this._multExpInfo = value;
				}
			}
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			Func<S_C_UpdateMultExpInfo, bool, global::ProtoBuf.IExtension> hotfix = S_C_UpdateMultExpInfo.__Hotfix0_GetExtensionObject;
			if (hotfix != null)
			{
				return hotfix(this, createIfMissing);
			}
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		private MultExpNode _multExpInfo;

		private global::ProtoBuf.IExtension extensionObject;

		private static Action<S_C_UpdateMultExpInfo> _c__Hotfix0_ctor;

		private static Func<S_C_UpdateMultExpInfo, MultExpNode> __Hotfix0_get_multExpInfo;

		private static Action<S_C_UpdateMultExpInfo, MultExpNode> __Hotfix0_set_multExpInfo;

		private static Func<S_C_UpdateMultExpInfo, bool, global::ProtoBuf.IExtension> __Hotfix0_GetExtensionObject;
	}

	/// <summary>
	/// A single required int at tag 1, matching S_C_UpdateRemainOnHookTime byte for byte.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "S_C_CopyCountdown")]
	[global::System.Serializable]
	public class S_C_CopyCountdown : global::ProtoBuf.IExtensible
	{
		public S_C_CopyCountdown()
		{
			Action<S_C_CopyCountdown> action = S_C_CopyCountdown._c__Hotfix0_ctor;
			if (action != null)
			{
				action(this);
			}
		}

		/// <summary>
		/// Tag 1 is required and written even at 0, so a value of 0 is sent explicitly rather than
		/// omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRemainTime
		{
			get
			{
				Func<S_C_CopyCountdown, int> hotfix__Hotfix0_get_nRemainTime = S_C_CopyCountdown.__Hotfix0_get_nRemainTime;
				int num;
				if (hotfix__Hotfix0_get_nRemainTime != null)
				{
					num = hotfix__Hotfix0_get_nRemainTime(this);
				}
				else
				{
					num = this._nRemainTime;
				}
				return num;
			}
			set
			{
				Action<S_C_CopyCountdown, int> hotfix__Hotfix0_set_nRemainTime = S_C_CopyCountdown.__Hotfix0_set_nRemainTime;
				if (hotfix__Hotfix0_set_nRemainTime != null)
				{
					hotfix__Hotfix0_set_nRemainTime(this, value);
				}
				else
				{
					// Without a delegate, the value is kept exactly as given, with no clamping.
					this._nRemainTime = value;
				}
			}
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			Func<S_C_CopyCountdown, bool, global::ProtoBuf.IExtension> hotfix = S_C_CopyCountdown.__Hotfix0_GetExtensionObject;
			if (hotfix != null)
			{
				return hotfix(this, createIfMissing);
			}
			// Without a delegate, Extensible.GetExtensionObject creates the store for unrecognised
			// fields on demand in extensionObject.
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		private int _nRemainTime;

		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// These static slots are null unless assigned elsewhere and override their members for
		/// every S_C_CopyCountdown instance.
		/// </summary>
		private static Action<S_C_CopyCountdown> _c__Hotfix0_ctor;

		private static Func<S_C_CopyCountdown, int> __Hotfix0_get_nRemainTime;

		private static Action<S_C_CopyCountdown, int> __Hotfix0_set_nRemainTime;

		private static Func<S_C_CopyCountdown, bool, global::ProtoBuf.IExtension> __Hotfix0_GetExtensionObject;
	}
}
