/*
 * Server reply to a fetter upgrade, made of a required error code, an optional updated star node
 * and a refreshed red-point list. Field 2 may be absent, so data can be null even when the reply
 * decodes without error.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Slave
{
    /// <summary>
    /// 羁绊升级返回
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_Fetter_Upgrade_Res")]
	public class S_C_Fetter_Upgrade_Res : global::ProtoBuf.IExtensible
	{
		public S_C_Fetter_Upgrade_Res()
		{
            this._redPointList = new List<FetterRedPoint>();
        }

        private int _nErrCode;

		// 错误码 0-成功
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nErrCode
		{
			get { return _nErrCode; }
			set { _nErrCode = value; }
		}
        /// <summary>
        /// Optional with a null default, so field 2 is written only when a node is set; a reply
        /// without it decodes with data still null.
        /// </summary>
        private FetterStarNode _data = null;

		//羁绊最新数据：包意味着已经进阶和升级
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public FetterStarNode data
		{
			get { return _data; }
			set { _data = value; }
		}

        /// <summary>
        /// Readonly and created in the constructor, so entries from field 3 are appended here; when
        /// none arrive, the list is empty rather than null.
        /// </summary>
        private readonly List<FetterRedPoint> _redPointList;

		//羁绊红点是否显示
		[global::ProtoBuf.ProtoMember(3, Name=@"redPointList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<FetterRedPoint> redPointList
		{
			get { return _redPointList; }
		}
        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
