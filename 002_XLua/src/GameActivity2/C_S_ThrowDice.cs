/*
 * Defines a protobuf-net message with a required nType and an optional nNum. The optional value is
 * held as a nullable int, so an explicit 0 can be told apart from an absent value when the message
 * is written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace GameActivity2
{
    [Serializable, ProtoContract(Name="C_S_ThrowDice")]
    public class C_S_ThrowDice : IExtensible
    {
        private int _nType;
        private int? _nNum;
        private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="nType", DataFormat=DataFormat.ZigZag)]
        public int nType
		{
			get { return this._nType;}
			set { this._nType = value;}
		}
		
		[ProtoMember(2, IsRequired=false, Name="nNum", DataFormat=DataFormat.ZigZag)]
        public int nNum
		{
			get { return this._nNum ?? default(int);}
			set { this._nNum = value;}
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool nNumSpecified
		{
			get { return this._nNum != null;}
			set
			{
				// flag is true only when the requested state differs from the current one. Setting
				// true while unset stores the getter's fallback of 0, and setting false while set
				// clears the value; every other case changes nothing.
				bool flag = value == (this._nNum == null);
				if (flag)
				this._nNum = value ? this.nNum : (int?)null;
			}
		}
		/// <summary>
		/// protobuf-net calls these to skip tag 2 while nNum is unset and to reset it back to
		/// absent.
		/// </summary>
		private bool ShouldSerializenNum() => this.nNumSpecified;
		private void ResetnNum() => this.nNumSpecified = false;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
}
