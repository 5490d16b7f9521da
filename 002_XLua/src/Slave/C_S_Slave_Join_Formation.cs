/*
 * Request that puts a slave id into a formation at a position, as required varint fields 1 to 3.
 * Because all three are required, each is written even when it is 0. The peer matches fields by
 * these numbers, not by the Name strings, so the numbers must stay fixed.
 */
using System;
using ProtoBuf;
namespace Slave
{
    /// <summary>
    /// 奴隶加入阵型
    /// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C_S_Slave_Join_Formation")]
	public class C_S_Slave_Join_Formation : global::ProtoBuf.IExtensible
	{
		public C_S_Slave_Join_Formation() {}


        private int _nFormationId;

		//阵型Id
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nFormationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nFormationId
		{
			get { return _nFormationId; }
			set { _nFormationId = value; }
		}
		private int _nSlave;

		//奴隶自增Id
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nSlave", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSlave
		{
			get { return _nSlave; }
			set { _nSlave = value; }
		}
        /// <summary>
        /// TwosComplement is plain varint: a small non-negative position takes one byte, while a
        /// negative one such as -1 takes ten.
        /// </summary>
        private int _nPos;

		//位置
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nPos
		{
			get { return _nPos; }
			set { _nPos = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
