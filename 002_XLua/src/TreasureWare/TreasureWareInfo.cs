/*
 * Describes one record as a protobuf-net message with seven required integers, two repeated lists
 * of sAttribute key/value pairs and a repeated list of tspiritMosaic entries. Each scalar is
 * backed by a plain int and marked required, so it is always written, including 0. The ProtoMember
 * numbers 1 to 10, not the property names, identify each field on the wire. Changing a number
 * therefore breaks exchange with peers that use the old one, while renaming a property does not.
 */
namespace TreasureWare
{
	using System;
    using System.Collections.Generic;
	[System.Reflection.Obfuscation(Exclude = true)]
    [ProtoBuf.ProtoContract(Name = @"TreasureWareInfo")]
    [Serializable]
    public class TreasureWareInfo : ProtoBuf.IExtensible
    {
		private int _nId;
		/// <summary>
		/// TwosComplement is a plain varint, so a negative value such as -1 takes ten bytes on the
		/// wire, while small positive values take one.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nId
		{
			get { return _nId; }
			set { _nId = value; }
		}

		private int _nLevel;
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nLevel
		{
			get { return _nLevel; }
			set { _nLevel = value; }
		}

		private int _nStar;
		[ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nStar", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nStar
		{
			get { return _nStar; }
			set { _nStar = value; }
		}

		/// <summary>
		/// Both attribute lists hold sAttribute pairs in arrival order. Nothing here keeps keys
		/// unique, so the same key can appear more than once.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TreasureWare.sAttribute> _attributeList = new global::System.Collections.Generic.List<TreasureWare.sAttribute>();
		[ProtoBuf.ProtoMember(4, Name = @"attributeList", DataFormat = ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TreasureWare.sAttribute> attributeList
		{
			get { return _attributeList; }
		}

		private int _nCe;
		[ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"nCe", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nCe
		{
			get { return _nCe; }
			set { _nCe = value; }
		}

		private int _nSkillLv;
		[ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"nSkillLv", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nSkillLv
		{
			get { return _nSkillLv; }
			set { _nSkillLv = value; }
		}

		private int _nWear;
		[ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"nWear", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nWear
		{
			get { return _nWear; }
			set { _nWear = value; }
		}

		private int _nNum;
		[ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"nNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nNum
		{
			get { return _nNum; }
			set { _nNum = value; }
		}

		private readonly global::System.Collections.Generic.List<TreasureWare.sAttribute> _attrLvList = new global::System.Collections.Generic.List<TreasureWare.sAttribute>();
		[ProtoBuf.ProtoMember(9, Name = @"attrLvList", DataFormat = ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TreasureWare.sAttribute> attrLvList
		{
			get { return _attrLvList; }
		}

		/// <summary>
		/// Holds the same element type that C_S_Fusion carries in tSelectList.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TreasureWare.tspiritMosaic> _tSpiritList = new global::System.Collections.Generic.List<TreasureWare.tspiritMosaic>();
		[ProtoBuf.ProtoMember(10, Name = @"tSpiritList", DataFormat = ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TreasureWare.tspiritMosaic> tSpiritList
		{
			get { return _tSpiritList; }
		}
		
		/// <summary>
		/// Keeps fields with tags this class does not declare, so they survive a read and write
		/// cycle instead of being dropped.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
