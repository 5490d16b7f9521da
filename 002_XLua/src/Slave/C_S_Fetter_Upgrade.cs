/*
 * Client request carrying one fetter id as required varint field 1, so an id of 0 is still written
 * rather than skipped as a default.
 */
using System;
using ProtoBuf;
namespace Slave
{
    /// <summary>
    /// 羁绊升级
    /// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C_S_Fetter_Upgrade")]
	public class C_S_Fetter_Upgrade : global::ProtoBuf.IExtensible
	{
		public C_S_Fetter_Upgrade() {}


        private int _nFetterId;

		// 自增ID
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nFetterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nFetterId
		{
			get { return _nFetterId; }
			set { _nFetterId = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Keeps unknown fields read from the wire so that re-serializing passes them on; the store
		/// is created only when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
