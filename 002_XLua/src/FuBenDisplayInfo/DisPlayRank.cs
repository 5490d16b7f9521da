/*
 * Defines a protobuf-net message with a title, subtitle and description, a list of award integers,
 * and two optional integers, mCountDown and passTime. Strings and ints are held in nullable
 * backing fields. Getters substitute "" or 0 when a value is absent, and the Specified properties
 * report whether it is present. The ShouldSerialize/Reset methods tie that presence to what
 * protobuf-net writes. Fields this contract does not declare survive a round trip through the
 * extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace FuBenDisplayInfo
{
	using pb = global::ProtoBuf;

	//extend message : 副本排行榜

	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"DisPlayRank")]
	public class DisPlayRank : global::ProtoBuf.IExtensible
	{
		public DisPlayRank()
		{
			
			// mAwards has no setter, so deserialization appends to this instance, and the list
			// starts empty rather than null.
			this._mAwards = new global::System.Collections.Generic.List<int>();
		}
		
		private string _strTitle;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"strTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTitle
		{
			get
			{
			    return _strTitle ?? "";
			}
			set
			{
                _strTitle  = value; 
			}
		}

        [global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool strTitleSpecified
		{
			get { return _strTitle != null; }
			set
			{
				if (value == (_strTitle == null))
                {
                    _strTitle = value ? strTitle : (string) null;
                }
			}	

		}
		
		
		private bool ShouldSerializestrTitle() { return strTitleSpecified; }
		private void ResetstrTitle() { strTitleSpecified = false; }	
		
		private string _strSubTitle;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"strSubTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strSubTitle
		{
			get
			{
			    return _strSubTitle ?? "";
			}
			set
			{
                _strSubTitle  = value; 
			}
		}

        [global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool strSubTitleSpecified
		{
			get { return _strSubTitle != null; }
			set
			{
				if (value == (_strSubTitle == null))
                {
                    _strSubTitle = value ? strSubTitle : (string) null;
                }
			}	

		}
		
		
		private bool ShouldSerializestrSubTitle() { return strSubTitleSpecified; }
		private void ResetstrSubTitle() { strSubTitleSpecified = false; }  
		
		private readonly global::System.Collections.Generic.List<int> _mAwards;
		/// <summary>
		/// TwosComplement writes each int as a plain varint, so a negative award takes ten bytes.
		/// Without IsPacked, each element carries its own tag 3.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, Name=@"mAwards", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> mAwards
		{
			get { return _mAwards; }
		}

		/// <summary>
		/// Nullable so that an explicit 0 can be told apart from no value; the getter hides this by
		/// returning 0 in both cases.
		/// </summary>
		private int? _mCountDown;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"mCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int mCountDown
		{
			get
			{
			    return _mCountDown.GetValueOrDefault();
			}
			set
			{
                _mCountDown  = value; 
			}
		}

        [global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool mCountDownSpecified
		{
			get { return _mCountDown != null; }
			set
			{
				// Setting true on an absent value stores mCountDown, which is 0, and makes it
				// present. Setting false on a present value clears it. A request that matches the
				// current state does nothing.
				if (value == (_mCountDown == null))
                {
                    _mCountDown = value ?  mCountDown : (int?) null;
                }
			}	

		}
		
		
		/// <summary>
		/// protobuf-net calls this through its naming convention: an unset countdown is omitted,
		/// while an assigned 0 is still encoded.
		/// </summary>
		private bool ShouldSerializemCountDown() { return mCountDownSpecified; }
		private void ResetmCountDown() { mCountDownSpecified = false; }	
		
		private int? _passTime;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"passTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int passTime
		{
			get
			{
			    // As with mCountDown, 0 comes back both when passTime was never received and when
			    // 0 was received.
			    return _passTime.GetValueOrDefault();
			}
			set
			{
                _passTime  = value; 
			}
		}

        [global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool passTimeSpecified
		{
			get { return _passTime != null; }
			set
			{
				if (value == (_passTime == null))
                {
                    _passTime = value ?  passTime : (int?) null;
                }
			}	

		}
		
		
		private bool ShouldSerializepassTime() { return passTimeSpecified; }
		private void ResetpassTime() { passTimeSpecified = false; }  
		
		private string _strDesp;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"strDesp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strDesp
		{
			get
			{
			    // An absent description reads as "", so check strDespSpecified before treating ""
			    // as received data.
			    return _strDesp ?? "";
			}

			set
			{
                _strDesp  = value; 
			}
		}

        [global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool strDespSpecified
		{
			get { return _strDesp != null; }
			set
			{
				if (value == (_strDesp == null))
                {
                    _strDesp = value ? strDesp : (string) null;
                }
			}	

		}
		
		
		private bool ShouldSerializestrDesp() { return strDespSpecified; }
		private void ResetstrDesp() { strDespSpecified = false; }	

		private pb::IExtension extensionObject;
		/// <summary>
		/// Holds fields this contract does not declare; protobuf-net creates the store on demand
		/// when createIfMissing is true.
		/// </summary>
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
		{ 	
		    return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);		
		}
		
	}
	
}

#pragma warning restore CS1591, CS0612, CS3021
