using UnityEngine;
using System;

[Serializable]
public class GodPowerEquipPublicDBPair
{
    public int          Key;
    
    public GodPowerEquipPublicDB                 Value;

}




/// <summary>
/// Shared god-power dungeon limits: daily entries, energy cap and energy purchases.
/// </summary>
[Serializable]
public class GodPowerEquipPublicDB 
{
    public int _partInCount; //int :  每天可参与次数
    public int _dailyGetEnergy; //int :  每天获得次数
    public int _buyGetEnergy; //int :  购买增加的能量
    public int _energyMax; //int :  能量最大值限制
    public int _buyEnergyCount; //int :  每天可购买能量的次数
    /// <summary>
    /// Holds the price per purchase as text, together with the daily purchase count.
    /// </summary>
    public string _buyPrice; //string :  每次购买能量消耗元宝，每天购买次数 1
    public string _equipPosName; //string :  装备部位名
    public string _shopOpen; //string :  神力本商店是否开启
    public string _phaseGradeName; //string :  装备阶级描述
}
