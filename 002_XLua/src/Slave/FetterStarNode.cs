/*
 * Records the level of one fetter id. It is the element type of starList in the full fetter data
 * response and the type of the optional data field in the upgrade response.
 */
using System;
using ProtoBuf;
namespace Slave
{
    /// <summary>
    /// 羁绊星级节点
    /// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FetterStarNode")]
	public class FetterStarNode : global::ProtoBuf.IExtensible
	{
		public FetterStarNode() {}
        private int _nFetterId;

		//羁绊自增ID
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nFetterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nFetterId
		{
			get { return _nFetterId; }
			set { _nFetterId = value; }
		}
        private int _nLevel;

		/// <summary>
		/// Required like field 1, so a level of 0 is still written instead of being dropped as a
		/// default value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLevel
		{
			get { return _nLevel; }
			set { _nLevel = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
