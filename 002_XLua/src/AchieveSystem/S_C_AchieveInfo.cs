/*
 * Carries one record as a protobuf-net message: three required integers, three optional ones and
 * an extension slot for fields the class does not declare. Each optional value sits in a nullable
 * field so that "absent" stays distinct from 0. Its getter returns 0 when the value is absent, and
 * the matching Specified property, ShouldSerialize method and Reset method read or change whether
 * it is present.
 */
using System;
using ProtoBuf;
namespace AchieveSystem
{
	[Serializable, ProtoContract(Name = @"S_C_AchieveInfo")]
	public class S_C_AchieveInfo : IExtensible
	{
		public S_C_AchieveInfo() {}
		
		private int _typeid;
		/// <summary>
		/// IsRequired makes the value go on the wire even when it is 0, and TwosComplement is a
		/// plain varint, so a negative number costs ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"typeid", DataFormat = DataFormat.TwosComplement)]
		public int typeid
		{
			get { return _typeid; }
			set { _typeid = value; }
		}
		private long _exp;
		[ProtoMember(2, IsRequired = true, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
		public long exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		private int _state;
		[ProtoMember(3, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
  
		private int? _achieveExp;
		[ProtoMember(4, IsRequired = false, Name = @"achieveExp", DataFormat = DataFormat.TwosComplement)]
		public int achieveExp
		{
			get { return _achieveExp ?? default(int); }
			set { _achieveExp = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool achieveExpSpecified
		{
			get { return _achieveExp != null; }
			// Acts only when the requested presence differs from the current one. Setting true on
			// an absent field stores the getter's 0, setting false drops the value, and setting
			// true while a value such as 5 is present leaves 5 untouched.
			set { if (value == (_achieveExp == null)) _achieveExp = value ? this.achieveExp : (int?)null; }
		}
  
		/// <summary>
		/// protobuf-net finds these two methods by name, so writing skips field 4 while it is
		/// absent, and Reset makes it absent.
		/// </summary>
		private bool ShouldSerializeachieveExp() { return achieveExpSpecified; }
		private void ResetachieveExp() { achieveExpSpecified = false; }
  
		private int? _achievePoint;
		[ProtoMember(5, IsRequired = false, Name = @"achievePoint", DataFormat = DataFormat.TwosComplement)]
		public int achievePoint
		{
			get { return _achievePoint ?? default(int); }
			set { _achievePoint = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool achievePointSpecified
		{
			get { return _achievePoint != null; }
			set { if (value == (_achievePoint == null)) _achievePoint = value ? this.achievePoint : (int?)null; }
		}
  
		private bool ShouldSerializeachievePoint() { return achievePointSpecified; }
		private void ResetachievePoint() { achievePointSpecified = false; }
  
		private int? _ChapterExp;
		[ProtoMember(6, IsRequired = false, Name = @"ChapterExp", DataFormat = DataFormat.TwosComplement)]
		public int ChapterExp
		{
			get { return _ChapterExp ?? default(int); }
			set { _ChapterExp = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool ChapterExpSpecified
		{
			get { return _ChapterExp != null; }
			set { if (value == (_ChapterExp == null)) _ChapterExp = value ? this.ChapterExp : (int?)null; }
		}
  
		private bool ShouldSerializeChapterExp() { return ChapterExpSpecified; }
		private void ResetChapterExp() { ChapterExpSpecified = false; }
		
		/// <summary>
		/// Extensible.GetExtensionObject creates this on demand when createIfMissing is true; it
		/// keeps fields whose numbers this class does not declare.
		/// </summary>
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
