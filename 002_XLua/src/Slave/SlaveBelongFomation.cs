/*
 * Maps one slave id to one formation id as two required varint fields. It is the element type of
 * slaveList in the join-formation success response.
 */
using System;
using ProtoBuf;
namespace Slave
{
    /// <summary>
    /// 奴隶属于阵型
    /// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SlaveBelongFomation")]
	public class SlaveBelongFomation : global::ProtoBuf.IExtensible
	{
		public SlaveBelongFomation() {}
        private int _nSlaveId;

		//奴隶自增Id
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nSlaveId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSlaveId
		{
			get { return _nSlaveId; }
			set { _nSlaveId = value; }
		}
        private int _nFormationId;

		//阵型的自增id
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nFormationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nFormationId
		{
			get { return _nFormationId; }
			set { _nFormationId = value; }
		}
        /// <summary>
        /// Fields with numbers other than 1 and 2 that are seen while reading are kept here, so
        /// they are written back out on re-serialization. The store is made only when
        /// createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
