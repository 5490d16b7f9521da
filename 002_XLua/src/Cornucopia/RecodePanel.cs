/*
 * Protobuf message holding a repeated field of disRecode entries under tag 1, plus a store for
 * fields it does not map, kept through IExtensible.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
using XLua;
using ProtoBuf.Meta;

namespace Cornucopia
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="RecodePanel")]
	public class RecodePanel : global::ProtoBuf.IExtensible
	{
		public RecodePanel()
		{
			// The list is created here and never replaced, so listRecode is never null and an
			// empty list encodes no tag 1 entries.
			this._listRecode = new List<disRecode>();
		}

		private readonly global::System.Collections.Generic.List<global::Cornucopia.disRecode> _listRecode;
		[global::ProtoBuf.ProtoMember(1, Name="listRecode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::Cornucopia.disRecode> listRecode
		{
			get { return this._listRecode; }
		}

		/// <summary>
		/// Stays null until Extensible.GetExtensionObject is asked with createIfMissing true, then
		/// holds unmapped fields so they survive a round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
