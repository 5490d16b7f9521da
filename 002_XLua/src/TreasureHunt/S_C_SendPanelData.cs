/*
 * Maps a protobuf message with three required integers, one optional integer and a repeated list
 * of ServerRecord. The optional field uses a nullable backing field together with a Specified
 * flag. The private ShouldSerialize and Reset methods tie that flag to protobuf-net, so the value
 * is written only when it has actually been set.
 */
namespace TreasureHunt {
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_SendPanelData")]
	public partial class S_C_SendPanelData : global::ProtoBuf.IExtensible
	{
		public S_C_SendPanelData() {}
		
		private int _nType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}
		private int _nKey;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nKey
		{
			get { return _nKey; }
			set { _nKey = value; }
		}
		private int _nLuckVal;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nLuckVal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLuckVal
		{
			get { return _nLuckVal; }
			set { _nLuckVal = value; }
		}
		/// <summary>
		/// Null means the field is absent. The getter turns null into 0, so nRefreshDaySpecified is
		/// the only way to tell "absent" apart from "sent as 0".
		/// </summary>
		private int? _nRefreshDay;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nRefreshDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nRefreshDay
		{
			get { return _nRefreshDay ?? default(int); }
			set { _nRefreshDay = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRefreshDaySpecified
		{
			get { return _nRefreshDay != null; }
			// The flag acts only when it would change the state. Setting it to true on a null
			// field stores the getter's 0, and that 0 is then written. Setting it to false clears
			// a stored value. Setting the state it already has does nothing.
			set { if (value == (_nRefreshDay == null)) _nRefreshDay = value ? this.nRefreshDay : (int?)null; }
		}
		/// <summary>
		/// protobuf-net calls these by name: ShouldSerialize decides whether tag 4 is written, and
		/// Reset sets the field back to absent.
		/// </summary>
		private bool ShouldSerializenRefreshDay() { return nRefreshDaySpecified; }
		private void ResetnRefreshDay() { nRefreshDaySpecified = false; }

		/// <summary>
		/// Same append-on-read behaviour as the other lists: each record becomes its own tag-5
		/// nested message.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ServerRecord> _recordList = new global::System.Collections.Generic.List<ServerRecord>();
		[global::ProtoBuf.ProtoMember(5, Name=@"recordList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ServerRecord> recordList
		{
			get { return _recordList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
