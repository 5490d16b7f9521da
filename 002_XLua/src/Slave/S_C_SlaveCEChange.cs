/*
 * Server notice giving a new combat power value for one slave id. Both fields are required
 * varints.
 */
using System;
using ProtoBuf;
namespace Slave
{
    /// <summary>
    /// 奴隶战斗力修改通知
    /// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_SlaveCEChange")]
	public class S_C_SlaveCEChange : global::ProtoBuf.IExtensible
	{
		public S_C_SlaveCEChange() {}


        private int _nSlaveID;

		/// 奴隶唯一id
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nSlaveID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSlaveID
		{
			get { return _nSlaveID; }
			set { _nSlaveID = value; }
		}
		/// <summary>
		/// This field is a long, so the varint covers the full 64-bit range: a value such as
		/// 3000000000 survives here, where an int field would overflow.
		/// </summary>
		private long _nCE;

		/// 奴隶战斗力
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nCE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long nCE
		{
			get { return _nCE; }
			set { _nCE = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
