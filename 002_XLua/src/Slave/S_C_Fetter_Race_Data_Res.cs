/*
 * Server response holding all fetter data: a list of star nodes and a list of red-point entries.
 * Both are nested messages, written length-prefixed under fields 1 and 2.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Slave
{

    /// <summary>
    /// 服务器返回所有羁绊数据
    /// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_Fetter_Race_Data_Res")]
	public class S_C_Fetter_Race_Data_Res : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Both lists are created here and exposed getter-only, so deserialization fills them in
		/// place and a fresh instance always has two non-null lists. Merging into an existing
		/// instance appends entries rather than replacing them.
		/// </summary>
		public S_C_Fetter_Race_Data_Res()
		{
            this._starList = new List<FetterStarNode>();
            this._redPointList = new List<FetterRedPoint>();
        }

        private readonly List<FetterStarNode> _starList;

		//羁绊的星级列表
		[global::ProtoBuf.ProtoMember(1, Name=@"starList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<FetterStarNode> starList
		{
			get { return _starList; }
		}

        private readonly List<FetterRedPoint> _redPointList;

		//羁绊红点是否显示
		[global::ProtoBuf.ProtoMember(2, Name=@"redPointList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<FetterRedPoint> redPointList
		{
			get { return _redPointList; }
		}
        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
