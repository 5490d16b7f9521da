/*
 * Defines a protobuf-net message holding a single required int, nWeddingCountdown, as field 1. Its
 * getter and setter use the backing field unless a static hook delegate is assigned, in which case
 * the hook handles the value.
 */
using System.Xml.Serialization;
using ProtoBuf;
using XLua;
using System;
namespace MarrySystem
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "S_C_Ntfy_DisWeddingIcon")]
	public class S_C_Ntfy_DisWeddingIcon : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Nothing here limits the countdown's range or unit; whatever int is set, including 0 or
		/// negatives, is written as field 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nWeddingCountdown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nWeddingCountdown
		{
			get => __Hotfix0_get_nWeddingCountdown != null ? __Hotfix0_get_nWeddingCountdown(this) : this._nWeddingCountdown;
			set
			{
				if (__Hotfix0_set_nWeddingCountdown != null)
					__Hotfix0_set_nWeddingCountdown(this, value);
				else
					this._nWeddingCountdown = value;
			}
		}

		private int _nWeddingCountdown;
        private IExtension extensionObject;

        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nWeddingCountdown;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nWeddingCountdown;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		/// <summary>
		/// The constructor hook, if set, receives the new object at once; otherwise the countdown
		/// starts at 0.
		/// </summary>
		public S_C_Ntfy_DisWeddingIcon()
        {
            _c__Hotfix0_ctor?.Invoke(this);
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
                return __Hotfix0_GetExtensionObject(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
	}
}
