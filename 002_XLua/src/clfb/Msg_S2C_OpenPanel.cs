/*
 * Wraps a repeated CopyInfo field at tag 1 for protobuf-net.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;

namespace clfb 
{
	[global::System.Serializable, ProtoContract(Name=@"Msg_S2C_OpenPanel")]
	public class Msg_S2C_OpenPanel : IExtensible
	{
		public Msg_S2C_OpenPanel()
		{
			
			// Created here since the property has no setter; protobuf-net appends decoded entries
			// to it, so an absent field leaves it empty, not null.
			this._copyInfoList = new List<CopyInfo>();
		}
		
		private readonly List<CopyInfo> _copyInfoList;
		[global::ProtoBuf.ProtoMember(1, Name=@"copyInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<CopyInfo> copyInfoList
		{
			get { return _copyInfoList; }
		}
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
