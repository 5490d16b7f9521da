/*
 * Server reply after a formation level-up, holding FormationData entries in repeated field 1, the
 * same shape as the panel response.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Slave
{

    /// <summary>
    /// 升级阵型后的返回客户端
    /// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_Slave_Up_Embattle_Level_Succ")]
	public class S_C_Slave_Up_Embattle_Level_Succ : global::ProtoBuf.IExtensible
	{
		public S_C_Slave_Up_Embattle_Level_Succ()
		{
            this._list = new List<FormationData>();
        }

        /// <summary>
        /// A getter-only list filled in place during deserialization; if no entries are sent, it
        /// stays empty.
        /// </summary>
        private readonly List<FormationData> _list;

		//阵型数据
		[global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<FormationData> list
		{
			get { return _list; }
		}
        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
