/*
 * Describes one proposal as a protobuf-net contract. A nested player record, a label string and a
 * ring ID are required; intimacy and a countdown are optional ints held in nullable fields. A null
 * int? means absent, and the getters report that as 0 by default. So a sent 0 and a missing field
 * differ only through the Specified, ShouldSerialize and Reset members that read or clear that
 * null. Each member defers to its static hook delegate when one is set.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using XLua;
using System.Collections.Generic;
using System;
namespace MarrySystem
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ProposeInfo")]
	public class ProposeInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerInfo is a nested message written as a length-prefixed embedded record; it starts
		/// null until assigned.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "PlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::CommonSpace.PlayerFacadeInfo PlayerInfo
		{
			get => __Hotfix0_get_PlayerInfo != null ? __Hotfix0_get_PlayerInfo(this) : this._PlayerInfo;
			set
			{
				if (__Hotfix0_set_PlayerInfo != null)
					__Hotfix0_set_PlayerInfo(this, value);
				else
					this._PlayerInfo = value;
			}
		}

		private global::CommonSpace.PlayerFacadeInfo _PlayerInfo;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "strLable", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strLable
		{
			get => __Hotfix0_get_strLable != null ? __Hotfix0_get_strLable(this) : this._strLable;
			set
			{
				if (__Hotfix0_set_strLable != null)
					__Hotfix0_set_strLable(this, value);
				else
					this._strLable = value;
			}
		}

		private string _strLable;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "nRingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRingID
		{
			get => __Hotfix0_get_nRingID != null ? __Hotfix0_get_nRingID(this) : this._nRingID;
			set
			{
				if (__Hotfix0_set_nRingID != null)
					__Hotfix0_set_nRingID(this, value);
				else
					this._nRingID = value;
			}
		}

		private int _nRingID;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "nIntimacy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nIntimacy
		{
			// Returns 0 when _nIntimacy is null, so reading the value alone cannot tell a present
			// 0 from an absent field.
			get => __Hotfix0_get_nIntimacy != null ? __Hotfix0_get_nIntimacy(this) : this._nIntimacy.GetValueOrDefault();
			// Any assignment, even of 0, gives _nIntimacy a value and so makes field 4 get
			// written.
			set
			{
				if (__Hotfix0_set_nIntimacy != null)
					__Hotfix0_set_nIntimacy(this, value);
				else
					this._nIntimacy = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool nIntimacySpecified
		{
			get => __Hotfix0_get_nIntimacySpecified != null ? __Hotfix0_get_nIntimacySpecified(this) : this._nIntimacy.HasValue;
			// Acts only when the requested state differs from HasValue. Example: when unset,
			// setting true stores new int?(this.nIntimacy), which is 0 or a getter hook's value.
			// When it holds 7, setting false clears it to null. Setting true while it holds 7
			// keeps 7.
			set
			{
				if (__Hotfix0_set_nIntimacySpecified != null)
					__Hotfix0_set_nIntimacySpecified(this, value);
				else if (value == !this._nIntimacy.HasValue)
					this._nIntimacy = value ? new int?(this.nIntimacy) : default(int?);
			}
		}

		/// <summary>
		/// protobuf-net looks this up by name before writing optional field 4, so the field is
		/// written only when _nIntimacy has a value.
		/// </summary>
		private bool ShouldSerializenIntimacy()
		{
			return __Hotfix0_ShouldSerializenIntimacy != null ? __Hotfix0_ShouldSerializenIntimacy(this) : this.nIntimacySpecified;
		}

		/// <summary>
		/// Clears _nIntimacy to null by way of the Specified setter.
		/// </summary>
		private void ResetnIntimacy()
		{
			if (__Hotfix0_ResetnIntimacy != null)
				__Hotfix0_ResetnIntimacy(this);
			else
				this.nIntimacySpecified = false;
		}

		private int? _nIntimacy;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "nCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCountDown
		{
			// nCountDown follows the same pattern on field 5 and _nCountDown: unset reads as 0,
			// and any assignment makes it present.
			get => __Hotfix0_get_nCountDown != null ? __Hotfix0_get_nCountDown(this) : this._nCountDown.GetValueOrDefault();
			set
			{
				if (__Hotfix0_set_nCountDown != null)
					__Hotfix0_set_nCountDown(this, value);
				else
					this._nCountDown = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool nCountDownSpecified
		{
			get => __Hotfix0_get_nCountDownSpecified != null ? __Hotfix0_get_nCountDownSpecified(this) : this._nCountDown.HasValue;
			// Setting true on an unset countdown stores 0; setting false drops any value, so 30
			// becomes null.
			set
			{
				if (__Hotfix0_set_nCountDownSpecified != null)
					__Hotfix0_set_nCountDownSpecified(this, value);
				else if (value == !this._nCountDown.HasValue)
					this._nCountDown = value ? new int?(this.nCountDown) : default(int?);
			}
		}

		private bool ShouldSerializenCountDown()
		{
			return __Hotfix0_ShouldSerializenCountDown != null ? __Hotfix0_ShouldSerializenCountDown(this) : this.nCountDownSpecified;
		}

		private void ResetnCountDown()
		{
			if (__Hotfix0_ResetnCountDown != null)
				__Hotfix0_ResetnCountDown(this);
			else
				this.nCountDownSpecified = false;
		}

		private int? _nCountDown;
        private IExtension extensionObject;

        /// <summary>
        /// Static hook slots shared by all ProposeInfo instances; assigning one redirects that
        /// member for every object until it is cleared.
        /// </summary>
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate1857 __Hotfix0_get_PlayerInfo;
        private static __XLua_Gen_Delegate5 __Hotfix0_set_PlayerInfo;
        private static __XLua_Gen_Delegate25 __Hotfix0_get_strLable;
        private static __XLua_Gen_Delegate5 __Hotfix0_set_strLable;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nRingID;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nRingID;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nIntimacy;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nIntimacy;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_nIntimacySpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_nIntimacySpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenIntimacy;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetnIntimacy;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nCountDown;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nCountDown;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_nCountDownSpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_nCountDownSpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenCountDown;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetnCountDown;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		public ProposeInfo()
        {
            _c__Hotfix0_ctor?.Invoke(this);
        }

        /// <summary>
        /// Without a hook, unknown fields are kept in extensionObject, which is created lazily only
        /// when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
                return __Hotfix0_GetExtensionObject(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
	}
}
