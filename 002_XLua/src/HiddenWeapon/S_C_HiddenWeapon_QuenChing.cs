/*
 * Protobuf-net message contract with three required fields (two ints and a bool), followed by one
 * optional string and four optional ints. The required fields use plain backing fields and are
 * always written. Each optional field is kept in a nullable or nullable reference so that absence
 * stays apart from 0 or an empty string. Getters hide that difference by returning the default,
 * and the matching Specified property exposes it. Protobuf-net calls the private ShouldSerialize
 * and Reset methods by naming convention to decide whether to write a field and to clear it.
 */
namespace HiddenWeapon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_HiddenWeapon_QuenChing")]
	public class S_C_HiddenWeapon_QuenChing : global::ProtoBuf.IExtensible
	{
		public S_C_HiddenWeapon_QuenChing() {}
		
		private int _nType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}
		private int _nId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nId
		{
			get { return _nId; }
			set { _nId = value; }
		}
		private bool _bSuccess;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"bSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bSuccess
		{
			get { return _bSuccess; }
			set { _bSuccess = value; }
		}
		private string _sElement;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sElement", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sElement
		{
			// An empty string comes back when nothing was received; check sElementSpecified to
			// tell a missing field from one sent as empty.
			get { return _sElement ?? ""; }
			set { _sElement = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sElementSpecified
		{
			get { return _sElement != null; }
			set
			{
				// This toggles only on a real change. For example, with _sElement null, setting
				// true stores "" from the getter, and setting false afterwards puts null back so
				// the field is left out on write.
				if (value == (_sElement == null))
					_sElement = value ? this.sElement : (string)null;
			}
		}
		private bool ShouldSerializesElement() => 
			this.sElementSpecified;
		private void ResetsElement() => 
			this.sElementSpecified = false;
		/// <summary>
		/// Fields 5 to 8 all follow this pattern. Assigning any value through the int setter, even
		/// 0, marks the field as specified, so it will be written.
		/// </summary>
		private int? _nSuitType;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nSuitType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSuitType
		{
			get { return _nSuitType ?? default(int); }
			set { _nSuitType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nSuitTypeSpecified
		{
			get { return _nSuitType != null; }
			set
			{
				if (value == (_nSuitType == null))
					_nSuitType = value ? this.nSuitType : (int?)null;
			}
		}
		/// <summary>
		/// Protobuf-net reads this through its ShouldSerialize naming convention; nothing else in
		/// the class calls it.
		/// </summary>
		private bool ShouldSerializenSuitType() => 
			this.nSuitTypeSpecified;
		private void ResetnSuitType() => 
			this.nSuitTypeSpecified = false;
		private int? _nSuitLv;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nSuitLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSuitLv
		{
			get { return _nSuitLv ?? default(int); }
			set { _nSuitLv = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nSuitLvSpecified
		{
			get { return _nSuitLv != null; }
			set
			{
				if (value == (_nSuitLv == null))
					_nSuitLv = value ? this.nSuitLv : (int?)null;
			}
		}
		private bool ShouldSerializenSuitLv() => 
			this.nSuitLvSpecified;
		private void ResetnSuitLv() => 
			this.nSuitLvSpecified = false;
		private int? _nSuitExp;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nSuitExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSuitExp
		{
			get { return _nSuitExp ?? default(int); }
			set { _nSuitExp = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nSuitExpSpecified
		{
			get { return _nSuitExp != null; }
			set
			{
				if (value == (_nSuitExp == null))
					_nSuitExp = value ? this.nSuitExp : (int?)null;
			}
		}
		private bool ShouldSerializenSuitExp() => 
			this.nSuitExpSpecified;
		private void ResetnSuitExp() => 
			this.nSuitExpSpecified = false;
		private int? _nAddExp;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nAddExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nAddExp
		{
			get { return _nAddExp ?? default(int); }
			set { _nAddExp = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nAddExpSpecified
		{
			get { return _nAddExp != null; }
			set
			{
				if (value == (_nAddExp == null))
					_nAddExp = value ? this.nAddExp : (int?)null;
			}
		}
		private bool ShouldSerializenAddExp() =>
			this.nAddExpSpecified;
		
		private void ResetnAddExp() => 
			this.nAddExpSpecified = false;
		
		/// <summary>
		/// This holds fields whose numbers this contract does not declare.
		/// Extensible.GetExtensionObject creates it on demand, so a read-then-write round trip
		/// keeps those fields.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
