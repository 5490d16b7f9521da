/*
 * Server reply after a slave joins a formation. It carries formation data in field 1 and, in field
 * 2, the slave-to-formation assignments that changed.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Slave
{

    /// <summary>
    /// 奴隶加入阵型成功返回阵型数据
    /// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_Slave_Join_Formation_Succ")]
	public class S_C_Slave_Join_Formation_Succ : global::ProtoBuf.IExtensible
	{
		public S_C_Slave_Join_Formation_Succ()
		{
            this._list = new List<FormationData>();
            this._slaveList = new List<SlaveBelongFomation>();
        }

        private readonly List<FormationData> _list;

		//阵型数据
		[global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<FormationData> list
		{
			get { return _list; }
		}

        /// <summary>
        /// Each SlaveBelongFomation entry pairs one slave id with one formation id. Like _list,
        /// this list is created in the constructor and never replaced, so it is empty rather than
        /// null when field 2 is absent.
        /// </summary>
        private readonly List<SlaveBelongFomation> _slaveList;

		//发生变化的奴隶
		[global::ProtoBuf.ProtoMember(2, Name=@"slaveList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SlaveBelongFomation> slaveList
		{
			get { return _slaveList; }
		}
        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
