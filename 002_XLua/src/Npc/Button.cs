/*
 * Protobuf-net message contracts: Button has five required fields, Buttons wraps a repeated list
 * of Button, and OpenPanel holds one optional string. Each class has an extension slot where the
 * library keeps fields it does not recognise, so those fields survive a read-write round trip.
 */
namespace Npc
{    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Button")]
    public class Button : global::ProtoBuf.IExtensible
    {
		private int _iType;
		/// <summary>
		/// IsRequired makes the library write this field even when it equals zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iType
		{
			get { return _iType; }
			set { _iType = value; }
		}

		private int _iFunTaskId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iFunTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iFunTaskId
		{
			get { return _iFunTaskId; }
			set { _iFunTaskId = value; }
		}

		private string _strName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strName
		{
			get { return _strName; }
			set { _strName = value; }
		}

		private string _strEvent;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"strEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strEvent
		{
			get { return _strEvent; }
			set { _strEvent = value; }
		}

		private int _ifrom;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"ifrom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ifrom
		{
			get { return _ifrom; }
			set { _ifrom = value; }
		}

		/// <summary>
		/// The extension storage is created only when GetExtensionObject is called with
		/// createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    	
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Buttons")]
    public class Buttons : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is readonly and has no setter, so deserialization appends each decoded Button
        /// to this same instance. An empty list writes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Npc.Button> _msgBtns = new global::System.Collections.Generic.List<Npc.Button>();
		[global::ProtoBuf.ProtoMember(1, Name = @"msgBtns", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Npc.Button> msgBtns
		{
			get { return _msgBtns; }
		}	 

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	}
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"OpenPanel")]
    public class OpenPanel : global::ProtoBuf.IExtensible
    {
		private string _strPanel;
		/// <summary>
		/// This field is optional: whether it is written depends on strPanelSpecified, not on the
		/// value the getter returns.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"strPanel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strPanel
		{
			// Reads never return null. An unset field reads as an empty string.
			get { return _strPanel ?? ""; }
			set { _strPanel = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool strPanelSpecified
		{
			get { return _strPanel != null; }
			// The setter acts only when the flag changes state. Setting true on a null field
			// stores "", and setting false clears the field to null. For example, setting true on
			// a fresh object makes it serialize an empty string.
			set { if (value == (_strPanel == null)) _strPanel = value ? this.strPanel : (string)null; }
		}
		/// <summary>
		/// The ShouldSerialize and Reset prefixes are matched by naming convention, so renaming
		/// these methods loses the optional-field behaviour.
		/// </summary>
		private bool ShouldSerializestrPanel() { return strPanelSpecified; }
		private void ResetstrPanel() { strPanelSpecified = false; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
