/*
 * Defines a protobuf-net message that carries a list of picture names and four optional string
 * parameters. Each optional string sits in a nullable field, so that a missing value can be told
 * apart from an empty one. The getter turns null into "", the Specified flag reports whether
 * anything is held, and the private ShouldSerialize/Reset methods use that flag when writing or
 * resetting. protobuf-net finds those methods by their names. Unknown fields read from the wire
 * are kept in a lazily created extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace FuBenDisplayInfo
{
	using pb = global::ProtoBuf;

	//副本过程里，图片轮播，以及左下角的提示

	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"DisPlayPicTips")]
	public class DisPlayPicTips : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// tabPicName has no setter, so this list is never replaced, and protobuf-net fills it by
		/// adding to this instance.
		/// </summary>
		public DisPlayPicTips()
		{

			this._tabPicName = new global::System.Collections.Generic.List<string>();
		}
		
		private readonly global::System.Collections.Generic.List<string> _tabPicName;
		/// <summary>
		/// Tag 1 identifies the field on the wire, so changing it breaks existing encoded data.
		/// Each string is written as its own tag-1 entry.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"tabPicName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> tabPicName
		{
			get { return _tabPicName; }
		}

		private string _strParam1;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"strParam1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strParam1
		{
			get
			{
			    // Returns "" both when nothing was set and after clearing, so check
			    // strParam1Specified to tell the two apart.
			    return _strParam1 ?? "";
			}
			set
			{
                _strParam1  = value; 
			}
		}

        [global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool strParam1Specified
		{
			get { return _strParam1 != null; }
			set
			{
				// Acts only when the request differs from the current state. With _strParam1 null,
				// setting true gives true == true, so the field takes strParam1, which is "", and
				// an empty string will be serialized. With _strParam1 "a", setting false gives
				// false == false, and the field becomes null.
				if (value == (_strParam1 == null))
                {
                    _strParam1 = value ? strParam1 : (string) null;
                }
			}	

		}
		
		
		/// <summary>
		/// An unset parameter is left out of the output, while an assigned empty string is still
		/// written.
		/// </summary>
		private bool ShouldSerializestrParam1() { return strParam1Specified; }
		private void ResetstrParam1() { strParam1Specified = false; }
		
		private string _strParam2;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"strParam2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strParam2
		{
			get
			{
			    return _strParam2 ?? "";
			}
			set
			{
                _strParam2  = value; 
			}
		}

        [global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool strParam2Specified
		{
			get { return _strParam2 != null; }
			set
			{
				if (value == (_strParam2 == null))
                {
                    _strParam2 = value ? strParam2 : (string) null;
                }
			}	

		}
		
		
		private bool ShouldSerializestrParam2() { return strParam2Specified; }
		private void ResetstrParam2() { strParam2Specified = false; }	
		
		private string _strParam3;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"strParam3", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strParam3
		{
			get
			{
			    return _strParam3 ?? "";
			}
			set
			{
                _strParam3  = value; 
			}
		}

        [global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool strParam3Specified
		{
			get { return _strParam3 != null; }
			set
			{
				if (value == (_strParam3 == null))
                {
                    _strParam3 = value ? strParam3 : (string) null;
                }
			}	

		}
		
		
		private bool ShouldSerializestrParam3() { return strParam3Specified; }
		private void ResetstrParam3() { strParam3Specified = false; }	
		
		private string _strParam4;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"strParam4", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strParam4
		{
			get
			{
			    return _strParam4 ?? "";
			}
			set
			{
                _strParam4  = value; 
			}
		}

        [global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool strParam4Specified
		{
			get { return _strParam4 != null; }
			set
			{
				if (value == (_strParam4 == null))
                {
                    _strParam4 = value ? strParam4 : (string) null;
                }
			}	

		}
		
		
		private bool ShouldSerializestrParam4() { return strParam4Specified; }
		private void ResetstrParam4() { strParam4Specified = false; }	

		private pb::IExtension extensionObject;
		/// <summary>
		/// protobuf-net allocates the extension store only when createIfMissing is true and
		/// otherwise returns what is already held.
		/// </summary>
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ 	
		    return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);		
		}
		
	}
	
}

#pragma warning restore CS1591, CS0612, CS3021
