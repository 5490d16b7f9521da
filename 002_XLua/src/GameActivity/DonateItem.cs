/*
 * Holds a protobuf-net message with a repeated list of NotifyItemInfo entries (tag 1) and an
 * optional integer nScore (tag 2). The nullable backing field records whether nScore was set, so
 * an unset score reads as 0 but is left off the wire, while an explicit 0 is sent.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace GameActivity
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DonateItem")]
	public class DonateItem : global::ProtoBuf.IExtensible
	{
		public DonateItem() {}
		/// <summary>
		/// Read-only and created up front, so it is never null and deserialization appends entries
		/// to this list instead of replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<NotifyItemInfo> _listItem = new global::System.Collections.Generic.List<NotifyItemInfo>();
		[global::ProtoBuf.ProtoMember(1, Name = @"listItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<NotifyItemInfo> listItem
		{
			get { return _listItem; }
		}

		private int? _nScore;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nScore
		{
			get { return _nScore ?? default(int); }
			set { _nScore = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nScoreSpecified
		{
			get { return _nScore != null; }
			set { if (value == (_nScore == null)) _nScore = value ? this.nScore : (int?)null; }
		}
		private bool ShouldSerializenScore() { return nScoreSpecified; }
		private void ResetnScore() { nScoreSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
