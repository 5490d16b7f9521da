namespace InterMsg
{
	/// <summary>
	/// One row of the main character's level-equip list (information.mapLevelEquip): the row id and
	/// the grade stored on it. No message tells the field numbers, so the fields carry no ProtoMember.
	/// </summary>
	public class LevelEquipItem
	{
		public LevelEquipItem()
		{
		}

		public int mID;

		public int level;
	}
}
