/*
 * Describes one formation as an id, a level and a repeated list of slave ids. It is the element
 * type of every formation list in the panel, join and level-up responses.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Slave
{
    /// <summary>
    /// 阵型数据
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FormationData")]
	public class FormationData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// nSlaveId has no setter, so the list must exist before deserialization; protobuf-net adds
		/// decoded ids into this instance, and an absent field 3 leaves it empty, not null.
		/// </summary>
		public FormationData()
		{
            this._nSlaveId = new List<int>();
        }

        private int _nId;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nId
		{
			get { return _nId; }
			set { _nId = value; }
		}
        private int _nLevel;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLevel
		{
			get { return _nLevel; }
			set { _nLevel = value; }
		}

        /// <summary>
        /// This repeated field is neither required nor marked packed. An empty list writes nothing,
        /// and each id is written as its own tagged varint.
        /// </summary>
        private readonly List<int> _nSlaveId;

		//奴隶id列表
		[global::ProtoBuf.ProtoMember(3, Name=@"nSlaveId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> nSlaveId
		{
			get { return _nSlaveId; }
		}
        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
