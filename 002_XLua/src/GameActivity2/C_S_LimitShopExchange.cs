/*
 * Defines a protobuf-net message holding two ZigZag-encoded integers, nId under tag 1 and nNum
 * under tag 2. Both are marked required, so they are written even when zero.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace GameActivity2
{
    [Serializable, ProtoContract(Name="C_S_LimitShopExchange")]
    public class C_S_LimitShopExchange : IExtensible
    {
        private int _nId;
        private int _nNum;
        private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="nId", DataFormat=DataFormat.ZigZag)]
        public int nId
		{
			get { return this._nId;}
			set { this._nId = value;}
		}
		
		[ProtoMember(2, IsRequired=true, Name="nNum", DataFormat=DataFormat.ZigZag)]
        public int nNum
		{
			get { return this._nNum;}
			set { this._nNum = value;}
		}

		/// <summary>
		/// Fields read from the wire that this class does not declare are kept in a lazily created
		/// extension object, so they are written back on the next serialize.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
}
