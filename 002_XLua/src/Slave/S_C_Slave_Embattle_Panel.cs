/*
 * Server data for the formation panel: a single repeated field 1 of FormationData messages, each
 * written as its own length-prefixed entry.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Slave
{
    /// <summary>
    /// 打开服务器编队面板，服务器返回的阵型数据
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_Slave_Embattle_Panel")]
	public class S_C_Slave_Embattle_Panel : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The list is readonly and has no setter, so it is created here for the deserializer to
		/// fill; an empty panel decodes as an empty list.
		/// </summary>
		public S_C_Slave_Embattle_Panel()
		{
            this._list = new List<FormationData>();
        }

        private readonly List<FormationData> _list;

		//阵型数据列表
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
