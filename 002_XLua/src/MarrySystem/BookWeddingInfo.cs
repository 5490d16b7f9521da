/*
 * Holds one entry of booking data as a protobuf-net contract: three required fields (an int index,
 * a clock string and an int state) and two optional name strings. Every property, the constructor
 * and each method first check a static delegate of their own. When that delegate is set, it is
 * called with this instance instead of the body, so one hook assigned through XLua changes
 * behaviour for all instances. For the optional strings, a null backing field means absent, and
 * the Specified, ShouldSerialize and Reset members all read or write that one null state.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using XLua;
using System;
namespace MarrySystem
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "BookWeddingInfo")]
	public class BookWeddingInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so 5 takes one byte and a negative
		/// index takes ten; field number 1 must stay stable for whatever decodes this message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nTimeIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nTimeIndex
		{
			get => __Hotfix0_get_nTimeIndex != null ? __Hotfix0_get_nTimeIndex(this) : this._nTimeIndex;
			set
			{
				if (__Hotfix0_set_nTimeIndex != null)
					__Hotfix0_set_nTimeIndex(this, value);
				else
					this._nTimeIndex = value;
			}
		}

		private int _nTimeIndex;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "strClock", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strClock
		{
			get => __Hotfix0_get_strClock != null ? __Hotfix0_get_strClock(this) : this._strClock;
			set
			{
				if (__Hotfix0_set_strClock != null)
					__Hotfix0_set_strClock(this, value);
				else
					this._strClock = value;
			}
		}

		private string _strClock;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nState
		{
			get => __Hotfix0_get_nState != null ? __Hotfix0_get_nState(this) : this._nState;
			set
			{
				if (__Hotfix0_set_nState != null)
					__Hotfix0_set_nState(this, value);
				else
					this._nState = value;
			}
		}

		private int _nState;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "strHusband", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strHusband
		{
			// Without a getter hook, a null field reads as "" rather than null, yet
			// strHusbandSpecified still reports false for that state.
			get => __Hotfix0_get_strHusband != null ? __Hotfix0_get_strHusband(this) : this._strHusband ?? "";
			set
			{
				if (__Hotfix0_set_strHusband != null)
					__Hotfix0_set_strHusband(this, value);
				else
					this._strHusband = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool strHusbandSpecified
		{
			get => __Hotfix0_get_strHusbandSpecified != null ? __Hotfix0_get_strHusbandSpecified(this) : this._strHusband != null;
			// Acts only when the requested state differs from the current one. Example: with the
			// field null, setting true stores this.strHusband, which is "" or a getter hook's
			// result, so an empty string is then sent. Setting false clears the field to null.
			// Setting true while it holds "abc" changes nothing.
			set
			{
				if (__Hotfix0_set_strHusbandSpecified != null)
					__Hotfix0_set_strHusbandSpecified(this, value);
				else if (value == (this._strHusband == null))
					this._strHusband = value ? this.strHusband : (string)null;
			}
		}

		/// <summary>
		/// Private and found by name: protobuf-net consults ShouldSerialize methods before writing
		/// optional field 4, so the field is skipped whenever _strHusband is null.
		/// </summary>
		private bool ShouldSerializestrHusband()
		{
			return __Hotfix0_ShouldSerializestrHusband != null ? __Hotfix0_ShouldSerializestrHusband(this) : this.strHusbandSpecified;
		}

		/// <summary>
		/// Clears the field to null through the Specified setter, so the property reads "" again
		/// and field 4 drops out of output.
		/// </summary>
		private void ResetstrHusband()
		{
			if (__Hotfix0_ResetstrHusband != null)
				__Hotfix0_ResetstrHusband(this);
			else
				this.strHusbandSpecified = false;
		}

		private string _strHusband;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "strWife", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strWife
		{
			get => __Hotfix0_get_strWife != null ? __Hotfix0_get_strWife(this) : this._strWife ?? "";
			set
			{
				if (__Hotfix0_set_strWife != null)
					__Hotfix0_set_strWife(this, value);
				else
					this._strWife = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool strWifeSpecified
		{
			// Follows the same rules as strHusbandSpecified: the getter reports whether _strWife
			// is non-null, and the setter flips it to "" or null only on a state change.
			get => __Hotfix0_get_strWifeSpecified != null ? __Hotfix0_get_strWifeSpecified(this) : this._strWife != null;
			set
			{
				if (__Hotfix0_set_strWifeSpecified != null)
					__Hotfix0_set_strWifeSpecified(this, value);
				else if (value == (this._strWife == null))
					this._strWife = value ? this.strWife : (string)null;
			}
		}

		private bool ShouldSerializestrWife()
		{
			return __Hotfix0_ShouldSerializestrWife != null ? __Hotfix0_ShouldSerializestrWife(this) : this.strWifeSpecified;
		}

		private void ResetstrWife()
		{
			if (__Hotfix0_ResetstrWife != null)
				__Hotfix0_ResetstrWife(this);
			else
				this.strWifeSpecified = false;
		}

		private string _strWife;
        private IExtension extensionObject;

        /// <summary>
        /// Hook slots are static and so shared by every BookWeddingInfo; each stays null until
        /// assigned, and while it is null its member runs its own body.
        /// </summary>
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nTimeIndex;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nTimeIndex;
        private static __XLua_Gen_Delegate25 __Hotfix0_get_strClock;
        private static __XLua_Gen_Delegate5 __Hotfix0_set_strClock;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nState;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nState;
        private static __XLua_Gen_Delegate25 __Hotfix0_get_strHusband;
        private static __XLua_Gen_Delegate5 __Hotfix0_set_strHusband;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_strHusbandSpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_strHusbandSpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializestrHusband;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetstrHusband;
        private static __XLua_Gen_Delegate25 __Hotfix0_get_strWife;
        private static __XLua_Gen_Delegate5 __Hotfix0_set_strWife;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_strWifeSpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_strWifeSpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializestrWife;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetstrWife;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		public BookWeddingInfo()
        {
            _c__Hotfix0_ctor?.Invoke(this);
        }

        /// <summary>
        /// With no hook, protobuf-net's Extensible helper keeps unread fields in extensionObject,
        /// allocating it only when createIfMissing is true, so unknown fields survive a read and
        /// rewrite.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
                return __Hotfix0_GetExtensionObject(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
	}
}
