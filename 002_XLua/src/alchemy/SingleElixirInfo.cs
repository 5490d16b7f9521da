/*
 * Defines the protobuf-net record for one elixir: five integer fields, nId, nState, nLeachLv,
 * nLeachCountSum and nGrade, plus two lists of ScheduleStruct pairs. S_C_ElixirInfo and
 * S_C_SingleAlchemyInfo carry lists of this record. Field numbers 1 to 7 fix the wire layout, so
 * changing any of them breaks compatibility with data already encoded.
 */
namespace alchemy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SingleElixirInfo")]
	public class SingleElixirInfo : global::ProtoBuf.IExtensible
	{
		private int _nId;
		/// <summary>
		/// IsRequired makes protobuf-net write this field even when it holds 0, so a zero id still
		/// appears on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nId
		{
			get { return _nId; }
			set { _nId = value; }
		}

		private int _nState;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nState
		{
			get { return _nState; }
			set { _nState = value; }
		}

		private int _nLeachLv;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nLeachLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLeachLv
		{
			get { return _nLeachLv; }
			set { _nLeachLv = value; }
		}

		/// <summary>
		/// Repeated field 4. It is read-only and created empty, and decoding appends one
		/// ScheduleStruct for each field 4 entry it reads.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ScheduleStruct> _YaoHunInfo = new global::System.Collections.Generic.List<ScheduleStruct>();
		[global::ProtoBuf.ProtoMember(4, Name=@"YaoHunInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ScheduleStruct> YaoHunInfo
		{
			get { return _YaoHunInfo; }
		}

		/// <summary>
		/// Repeated field 5, handled the same way as YaoHunInfo but kept as a separate list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ScheduleStruct> _NeiDanInfo = new global::System.Collections.Generic.List<ScheduleStruct>();
		[global::ProtoBuf.ProtoMember(5, Name=@"NeiDanInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ScheduleStruct> NeiDanInfo
		{
			get { return _NeiDanInfo; }
		}

		/// <summary>
		/// Field 6 follows the two lists in numbering, but protobuf decoding does not depend on the
		/// order of fields in the stream.
		/// </summary>
		private int _nLeachCountSum;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"nLeachCountSum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLeachCountSum
		{
			get { return _nLeachCountSum; }
			set { _nLeachCountSum = value; }
		}

		private int _nGrade;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"nGrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nGrade
		{
			get { return _nGrade; }
			set { _nGrade = value; }
		}

		/// <summary>
		/// Stores fields read from the wire that match no ProtoMember here, so they are written
		/// back out when the object is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Extensible.GetExtensionObject creates the store on first request only when
		/// createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
