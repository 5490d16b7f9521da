/*
 * Wraps a list of S_C_AchieveInfo records in a protobuf-net message, beside two required integers
 * and an optional rank whose absence is tracked through a nullable field.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace AchieveSystem
{
	[Serializable, ProtoContract(Name = @"S_C_Achievesystem")]
	public class S_C_Achievesystem : IExtensible
	{
		public S_C_Achievesystem() {}
		
		private int _type;
		[ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _bossState;
		[ProtoMember(2, IsRequired = true, Name = @"bossState", DataFormat = DataFormat.TwosComplement)]
		public int bossState
		{
			get { return _bossState; }
			set { _bossState = value; }
		}
		/// <summary>
		/// Each S_C_AchieveInfo is written as a nested message under field 3. The list is created
		/// here and filled by adding, and it is never replaced because it has no setter.
		/// </summary>
		private readonly List<S_C_AchieveInfo> _info = new List<S_C_AchieveInfo>();
		[ProtoMember(3, Name = @"info", DataFormat = DataFormat.Default)]
		public List<S_C_AchieveInfo> info
		{
			get { return _info; }
		}
  
		private int? _rank;
		[ProtoMember(4, IsRequired = false, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
		public int rank
		{
			get { return _rank ?? default(int); }
			set { _rank = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool rankSpecified
		{
			get { return _rank != null; }
			// Setting rankSpecified to true on an absent rank stores 0. Setting it to false clears
			// rank, so ShouldSerializerank returns false and field 4 is left out.
			set { if (value == (_rank == null)) _rank = value ? this.rank : (int?)null; }
		}
  
		private bool ShouldSerializerank() { return rankSpecified; }
		private void Resetrank() { rankSpecified = false; }
		
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
