/*
 * Protobuf message carrying one optional string strDisInfo at tag 1; null in the backing field
 * marks it absent, and the getter turns that into an empty string.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using XLua;
using ProtoBuf.Meta;

namespace Cornucopia
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="disRecode")]
	public class disRecode : global::ProtoBuf.IExtensible
	{
		public disRecode()
		{
		}

		private string _strDisInfo;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="strDisInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strDisInfo
		{
			get { return this._strDisInfo ?? ""; }
			set { this._strDisInfo = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore] 
		[global::System.ComponentModel.Browsable(false)]
		public bool strDisInfoSpecified
		{
			get { return this._strDisInfo != null; }
			set 
			{
				// Example: with _strDisInfo null, setting true stores the empty string, so it is
				// encoded as present; setting false while it holds "abc" drops it back to null.
				if (value == (this._strDisInfo == null))
				{
					this._strDisInfo = value ? this.strDisInfo : (string)null;
				}
			}
		}

		/// <summary>
		/// Encoding of tag 1 follows presence, not emptiness, so an explicitly set empty string is
		/// still written.
		/// </summary>
		private bool ShouldSerializestrDisInfo() { return strDisInfoSpecified;}
		private void ResetstrDisInfo() { strDisInfoSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
