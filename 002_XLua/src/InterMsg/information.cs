using System.Collections.Generic;

namespace InterMsg
{
	/// <summary>
	/// Extra data kept for the main character (InterClient.GetMainCharacterInfo): its level-equip rows,
	/// indexed from 0. No message tells the field numbers, so the fields carry no ProtoMember.
	/// </summary>
	public class information
	{
		public information()
		{
		}

		public List<LevelEquipItem> mapLevelEquip = new List<LevelEquipItem>();
	}
}
