/*
 * Request naming a single formation id, sent as required varint field 1.
 */
using System;
using ProtoBuf;
namespace Slave
{
    /// <summary>
    /// 升级阵型
    /// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C_S_Slave_Up_Embattle_Level")]
	public class C_S_Slave_Up_Embattle_Level : global::ProtoBuf.IExtensible
	{
		public C_S_Slave_Up_Embattle_Level() {}


        private int _nFormationId;

		//阵型ID
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nFormationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nFormationId
		{
			get { return _nFormationId; }
			set { _nFormationId = value; }
		}
        /// <summary>
        /// Unknown fields met while reading are held here and written back out on re-serialization;
        /// nothing is allocated until createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
