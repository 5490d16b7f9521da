/*
 * Protobuf-net message contract with one required int, two optional scalars, a repeated list of
 * xuanShangInfo items and one more optional int. Each optional field is backed by a nullable, so
 * "not sent" stays distinct from zero or empty. The getter falls back to the default value. The
 * Specified flag and the ShouldSerialize/Reset pair let protobuf-net skip or clear the field.
 */
namespace HelpSystem
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_OpenPanel")]
	public class S_C_OpenPanel : global::ProtoBuf.IExtensible
	{
		public S_C_OpenPanel() {
			// The list is created once here and is readonly with only a getter, so protobuf-net
			// fills it in place when reading field 4. Callers add to it rather than replace it.
			this._xuanShangLish = new global::System.Collections.Generic.List<xuanShangInfo>();
		}
		private readonly global::System.Collections.Generic.List<xuanShangInfo> _xuanShangLish;
		
		private int _openType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"openType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int openType
		{
			get { return _openType; }
			set { _openType = value; }
		}
		private int? _nCanLevelUp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nCanLevelUp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCanLevelUp
		{
			get { return _nCanLevelUp ?? default(int); }
			set { _nCanLevelUp = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nCanLevelUpSpecified
		{
			get { return _nCanLevelUp != null; }
			set
			{
				// This acts only when the requested state differs from the current one. Setting
				// true on an unset field stores the getter's fallback of 0, and setting false
				// drops the value back to null.
				if (value == (_nCanLevelUp == null))
					_nCanLevelUp = value ? this.nCanLevelUp : (int?)null;
			}
		}
		private bool ShouldSerializenCanLevelUp() => 
			this.nCanLevelUpSpecified;
		private void ResetnCanLevelUp() => 
			this.nCanLevelUpSpecified = false;
		private string _awardStr;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"awardStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string awardStr
		{
			// An empty string comes back when the field is unset, so awardStrSpecified, not this
			// value, tells whether the field was received.
			get { return _awardStr ?? ""; }
			set { _awardStr = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool awardStrSpecified
		{
			get { return _awardStr != null; }
			set
			{
				if (value == (_awardStr == null))
					_awardStr = value ? this.awardStr : (string)null;
			}
		}
		private bool ShouldSerializeawardStr() => 
			this.awardStrSpecified;
		private void ResetawardStr() => 
			this.awardStrSpecified = false;
		[global::ProtoBuf.ProtoMember(4, Name=@"xuanShangLish", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<xuanShangInfo> xuanShangLish
		{
			get { return _xuanShangLish; }
		}
		

		/// <summary>
		/// This uses the same nullable pattern as field 2: reading an absent value yields 0, while
		/// xuanshangMaxLevelUpSpecified stays false.
		/// </summary>
		private int? _xuanshangMaxLevelUp;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"xuanshangMaxLevelUp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int xuanshangMaxLevelUp
		{
			get { return _xuanshangMaxLevelUp ?? default(int); }
			set { _xuanshangMaxLevelUp = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool xuanshangMaxLevelUpSpecified
		{
			get { return _xuanshangMaxLevelUp != null; }
			set
			{
				if (value == (_xuanshangMaxLevelUp == null))
					_xuanshangMaxLevelUp = value ? this.xuanshangMaxLevelUp : (int?)null;
			}
		}
		private bool ShouldSerializexuanshangMaxLevelUp() => 
			this.xuanshangMaxLevelUpSpecified;
		
		private void ResetxuanshangMaxLevelUp() => 
			this.xuanshangMaxLevelUpSpecified = false;
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
