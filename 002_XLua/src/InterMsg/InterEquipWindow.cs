/*
 * Protobuf contract for one equipment slot's position, luck, level and its paired base and max
 * bonuses to AC, MAC, DC, MC and SC, plus HP and MP bonuses. The static position codes are all
 * negative: the two rings (-10, -11) and the two gloves (-12, -13) take consecutive values, and
 * the other codes are spaced two apart. They are plain static fields rather than constants and
 * carry no ProtoMember, so they are never serialized.
 */
using ProtoBuf;

namespace InterMsg
{
	[ProtoContract]
	public class InterEquipWindow
	{
		public static int ITEM_WEAPON_POSITION = -4;

		public static int ITEM_CLOTH_POSITION = -6;

		public static int ITEM_HAT_POSITION = -8;

		public static int ITEM_RING1_POSITION = -10;

		public static int ITEM_RING2_POSITION = -11;

		public static int ITEM_GLOVE1_POSITION = -12;

		public static int ITEM_GLOVE2_POSITION = -13;

		public static int ITEM_NICKLACE_POSITION = -14;

		public static int ITEM_BELT_POSITION = -18;

		public static int ITEM_BOOT_POSITION = -20;

		public InterEquipWindow()
		{
			// Every stat is explicitly zeroed here, so an instance built without deserialization
			// has no bonuses.
			this.mPosition = 0;
			this.mLuck = 0;
			this.mLevel = 0;
			this.mAddAC = 0;
			this.mAddACMax = 0;
			this.mAddMAC = 0;
			this.mAddMACMax = 0;
			this.mAddDC = 0;
			this.mAddDCMax = 0;
			this.mAddMC = 0;
			this.mAddMCMax = 0;
			this.mAddSC = 0;
			this.mAddSCMax = 0;
			this.mAddHp = 0;
			this.mAddMp = 0;
		}

		[ProtoMember(1)]
		public int mPosition;

		[ProtoMember(2)]
		public int mLuck;

		[ProtoMember(3)]
		public int mLevel;

		[ProtoMember(4)]
		public int mAddAC;

		[ProtoMember(5)]
		public int mAddACMax;

		[ProtoMember(6)]
		public int mAddMAC;

		[ProtoMember(7)]
		public int mAddMACMax;

		[ProtoMember(8)]
		public int mAddDC;

		[ProtoMember(9)]
		public int mAddDCMax;

		[ProtoMember(10)]
		public int mAddMC;

		[ProtoMember(11)]
		public int mAddMCMax;

		[ProtoMember(12)]
		public int mAddSC;

		[ProtoMember(13)]
		public int mAddSCMax;

		[ProtoMember(14)]
		public int mAddHp;

		[ProtoMember(15)]
		public int mAddMp;
	}
}
