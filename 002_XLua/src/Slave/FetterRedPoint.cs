/*
 * Pairs a fetter id with an int flag for the red-point marker, as two required varint fields. It
 * is the element type of redPointList in both the full fetter data response and the upgrade
 * response.
 */
using System;
using ProtoBuf;
namespace Slave
{
    /// <summary>
    /// 羁绊小红点的表
    /// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FetterRedPoint")]
	public class FetterRedPoint : global::ProtoBuf.IExtensible
	{
		public FetterRedPoint() {}
        private int _nFetterId;

		//羁绊自增ID
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nFetterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nFetterId
		{
			get { return _nFetterId; }
			set { _nFetterId = value; }
		}
        /// <summary>
        /// The flag is an int rather than a bool, so the wire may carry any 32-bit value; this
        /// class does not restrict it to 0 or 1.
        /// </summary>
        private int _nRedPoint;

		//小红点是否显示
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nRedPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRedPoint
		{
			get { return _nRedPoint; }
			set { _nRedPoint = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
