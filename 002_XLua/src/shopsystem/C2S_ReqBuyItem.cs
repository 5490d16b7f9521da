/*
 * Defines the protobuf-net contract for a client-to-server shop purchase request. It carries a
 * required shop id and optional ints for id, item id, buy count and target position, plus an
 * optional bool flag. Each optional field keeps its value in a nullable backing field, where null
 * means absent. A paired Specified property and private ShouldSerialize/Reset methods expose that
 * state to the serializer. Unknown fields read from the wire go into a lazily created extension
 * object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using XLua;
namespace shopsystem
{
	[XLua.Hotfix]
	[global::System.Serializable, ProtoContract(Name = @"C2S_ReqBuyItem")]
	public partial class  C2S_ReqBuyItem : IExtensible
	{
		public  C2S_ReqBuyItem() : base()
		{
		}

        private int _nshopid;
		/// <summary>
		/// ZigZag encoding keeps small negative ints short on the wire. IsRequired makes this field
		/// always written, so its value goes out even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nshopid", DataFormat = DataFormat.ZigZag)]
		public int nshopid
		{
			get
            {
                return _nshopid;
            }
			set
            {
                _nshopid = value;
            }
		}

		/// <summary>
		/// Null here means the field was never set or received. The getter below returns 0 in that
		/// case, so read nidSpecified to tell an absent field from an explicit 0.
		/// </summary>
		private int? _nid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nid", DataFormat = DataFormat.ZigZag)]
		public int nid
		{
			get
            {
                return _nid ?? default(int);
            }
			set {  _nid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nidSpecified
		{
			get
            {
                return _nid != null;
            }
			// Changes state only when the request differs from the current one. For example, with
			// _nid null, setting true gives true == true, so _nid becomes nid, which is 0. Setting
			// true again gives true == false and leaves the value alone. Setting false clears the
			// field to null.
			set
            {
                if (value == (_nid == null))
                    _nid = value ? this.nid : (int?)null;
            }
		}
		/// <summary>
		/// protobuf-net finds ShouldSerializeX and ResetX by name. A field that is not Specified is
		/// skipped when writing.
		/// </summary>
		private bool ShouldSerializenid() { return nidSpecified; }
		private void Resetnid() { nidSpecified = false; }

		private int? _nitemid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nitemid", DataFormat = DataFormat.ZigZag)]
		public int nitemid
		{
			get
            {
                return _nitemid ?? default(int);
            }
			set
            {
                _nitemid = value;
            }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nitemidSpecified
		{
			get
            {
                return _nitemid != null;
            }
			set
            {
                if (value == (_nitemid == null))
                    _nitemid = value ? this.nitemid : (int?)null;
            }
		}
		private bool ShouldSerializenitemid() { return nitemidSpecified; }
		private void Resetnitemid() { nitemidSpecified = false; }

		private int? _nbuynum;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nbuynum", DataFormat = DataFormat.ZigZag)]
		public int nbuynum
		{
			get
            {
                return _nbuynum ?? default(int);
            }
			set
            {
                _nbuynum = value;
            }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nbuynumSpecified
		{
			get
            {
                return _nbuynum != null;
            }
			set
            {
                if (value == (_nbuynum == null))
                    _nbuynum = value ? this.nbuynum : (int?)null;
            }
		}
		private bool ShouldSerializenbuynum() { return nbuynumSpecified; }
		private void Resetnbuynum() { nbuynumSpecified = false; }

        private bool? _autouse;
        /// <summary>
        /// A bool field uses the default encoding, since ZigZag only applies to signed integers.
        /// Any assignment, even false, marks the field as present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"autouse", DataFormat = DataFormat.Default)]
        public bool autouse {
            get { return _autouse ?? default(bool); }
            set { _autouse = value; }
        }
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool autouseSpecified
		{
			get
            {
                return _autouse != null;
            }
			set
            {
                if (value == (_autouse == null))
                    _autouse = value ? this.autouse : (bool?)null;
            }
		}
		private bool ShouldSerializeautouse() { return autouseSpecified; }
		private void Resetautouse() { autouseSpecified = false; }

		private int? _targetpos;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"targetpos", DataFormat = DataFormat.ZigZag)]
		public int targetpos
		{
			get { return _targetpos ?? default(int); }
			set { _targetpos = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool targetposSpecified
		{
			get { return _targetpos != null; }
			set { if (value == (_targetpos == null)) _targetpos = value ? this.targetpos : (int?)null; }
		}
		private bool ShouldSerializetargetpos() { return targetposSpecified; }
		private void Resettargetpos() { targetposSpecified = false; }

		/// <summary>
		/// Holds fields that this contract does not declare, so they are not lost.
		/// Extensible.GetExtensionObject creates it on first use only when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		global::ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
