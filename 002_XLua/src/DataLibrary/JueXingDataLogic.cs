/*
 * Plain data holders: one pairs a slave info record with its pet_baseDB row, one holds an
 * equipment slot's position, state and type ID, and one records a slave's awake level with its
 * equipment state string, each filled only by its constructor.
 */
using MessageLibrary;
using AllaNor;
using System.Timers;
using UnityEngine;

namespace DataLibrary
{
	public class ShenJiangData
	{

		public ShenJiangData(Slave.sSlaveInfo sSlaveInfo, pet_baseDB pet_baseDB)
		{
			this.sSlaveInfo = sSlaveInfo;
			this.pet_baseDB = pet_baseDB;
		}
		public Slave.sSlaveInfo sSlaveInfo;
		public pet_baseDB pet_baseDB;
	}

	public class JueXingEquipData
	{
		public JueXingEquipData(int _pos, int _state, int _typeID)
		{
			pos = _pos;
			state = _state;
			typeID = _typeID;
		}
		public int pos;
		public int state;
		public int typeID;
	}
	public class PetAwakeState
	{
		public PetAwakeState(int slave_id, int level, string equip_state)
        {
			// equipState ends up as equip_state, so a null argument leaves it null.
			equipState = "";
			slaveID = slave_id;
			awakeLevel = level;
			equipState = equip_state;
		}
		public int slaveID;
		public int awakeLevel;
		public string equipState;
	}
}
