/*
 * Builds a protobuf-net message from two required integers, an optional flag and a repeated list
 * of tspiritMosaic entries. The required fields have plain backing fields, so they are written on
 * every serialization, even when 0. The optional flag uses a nullable backing field and a
 * Specified property, which the serializer checks through ShouldSerializebAutoBuy.
 */
namespace TreasureWare
{
	using System;
    using System.Collections.Generic;
	[System.Reflection.Obfuscation(Exclude = true)]
    [ProtoBuf.ProtoContract(Name = @"C_S_Fusion")]
    [Serializable]
    public class C_S_Fusion : ProtoBuf.IExtensible
    {
		private int _nType;
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}

		private int _nId;
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nId
		{
			get { return _nId; }
			set { _nId = value; }
		}

		private System.Nullable<bool> _bAutoBuy;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"bAutoBuy", DataFormat = ProtoBuf.DataFormat.Default)]
		public bool bAutoBuy
		{
			// Reads false both when the field was never set and when false was set explicitly, so
			// check bAutoBuySpecified to tell the two apart.
			get { return _bAutoBuy ?? default(bool); }
			set { _bAutoBuy = value; }
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool bAutoBuySpecified
		{
			get { return _bAutoBuy != null; }
			set { if (value == (_bAutoBuy == null))_bAutoBuy = value ? bAutoBuy : (bool?)null; }
		}
		private bool ShouldSerializebAutoBuy() { return bAutoBuySpecified; }
		private void ResetbAutoBuy() { bAutoBuySpecified = false; }

		/// <summary>
		/// The field is readonly and has no setter, so callers and the deserializer add to this one
		/// instance. Deserializing into an object that already holds entries appends to them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TreasureWare.tspiritMosaic> _tSelectList = new global::System.Collections.Generic.List<TreasureWare.tspiritMosaic>();
		[ProtoBuf.ProtoMember(4, Name = @"tSelectList", DataFormat = ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TreasureWare.tspiritMosaic> tSelectList
		{
			get { return _tSelectList; }
		}
		
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
