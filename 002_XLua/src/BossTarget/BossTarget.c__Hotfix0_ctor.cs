/*
 * Defines a protobuf-net message with three required int fields. Each property accessor, the
 * extension lookup and the constructor first read a matching static hook delegate. When that
 * delegate is set, the call is handed to it together with the instance. The hooks are static, so
 * assigning one changes every instance at once, and setting it back to null restores the built-in
 * body. protobuf-net reads and writes through the public properties, so a getter or setter hook
 * also decides what is serialized.
 */
namespace BossTarget
{
	using XLua;
	using System;
	

	#pragma warning disable 467, 628, 219, 1591

	
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name=@"BossTargetNode")]
	public class BossTargetNode : ProtoBuf.IExtensible
	{
		private int _nTaskId;
		/// <summary>
		/// Only tag 1 identifies this value on the wire, so renumbering breaks compatibility while
		/// renaming does not. IsRequired makes protobuf-net write it even when it is 0.
		/// TwosComplement encodes it as a plain varint, so a value of -1 takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nTaskId
		{
			get
			{
				// The static is copied into a local once so the null check and the call see the
				// same delegate even if the field is reassigned between them.
				XLua.__XLua_Gen_Delegate55 __Hotfix0 = __Hotfix0_get_nTaskId;
				if (__Hotfix0 != null) return __Hotfix0(this);
				return _nTaskId;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 __Hotfix0 = __Hotfix0_set_nTaskId;
				// A set hook fully replaces the store: _nTaskId stays untouched unless the hook
				// writes it itself.
				if (__Hotfix0 != null) { __Hotfix0(this, value); return; }
				_nTaskId = value;
			}
		}
  
		private int _nSchedule;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nSchedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSchedule
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 __Hotfix0 = __Hotfix0_get_nSchedule;
				if (__Hotfix0 != null) return __Hotfix0(this);
				return _nSchedule;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 __Hotfix0 = __Hotfix0_set_nSchedule;
				if (__Hotfix0 != null) { __Hotfix0(this, value); return; }
				_nSchedule = value;
			}
		}
  
		private int _nState;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nState
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 __Hotfix0 = __Hotfix0_get_nState;
				if (__Hotfix0 != null) return __Hotfix0(this);
				return _nState;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 __Hotfix0 = __Hotfix0_set_nState;
				if (__Hotfix0 != null) { __Hotfix0(this, value); return; }
				_nState = value;
			}
		}
		private ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Explicit interface member through which protobuf-net keeps fields it does not recognise,
		/// so they survive a read and rewrite. The store in extensionObject is allocated only when
		/// createIfMissing is true.
		/// </summary>
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 __Hotfix0 = __Hotfix0_global_GetExtensionObject;
			if (__Hotfix0 != null) return __Hotfix0(this, createIfMissing);
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;

		static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nTaskId = null;
		static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nTaskId = null;
		static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSchedule = null;
		static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSchedule = null;
		static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nState = null;
		static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nState = null;
		static XLua.__XLua_Gen_Delegate1815 __Hotfix0_global_GetExtensionObject = null;

		/// <summary>
		/// Unlike the accessors, the constructor skips nothing when its hook is set; the hook only
		/// runs extra code on the new instance.
		/// </summary>
		public BossTargetNode()
		{
			XLua.__XLua_Gen_Delegate0 __Hotfix0 = _c__Hotfix0_ctor;
			if (__Hotfix0 != null) __Hotfix0(this);
			return;
		}
	 }
}
