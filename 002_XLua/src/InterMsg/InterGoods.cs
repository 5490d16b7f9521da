/*
 * Protobuf record for one goods entry. It holds a slot pos, good and type IDs, a number, a price
 * type with current and old price, and limit type, limit and need parameters. All fields default
 * to zero, and InterGhost.mNpcGoods keeps a list of these.
 */
using ProtoBuf;

namespace InterMsg
{
	[ProtoContract]
	public class InterGoods
	{
		public InterGoods()
		{
		}

		[ProtoMember(1)]
		public int pos;

		[ProtoMember(2)]
		public int good_id;

		[ProtoMember(3)]
		public int type_id;

		[ProtoMember(4)]
		public int number;

		[ProtoMember(5)]
		public int price_type;

		[ProtoMember(6)]
		public int price;

		[ProtoMember(7)]
		public int oldprice;

		[ProtoMember(8)]
		public int limit_type;

		[ProtoMember(9)]
		public int limit_param;

		[ProtoMember(10)]
		public int need_param;
	}
}
