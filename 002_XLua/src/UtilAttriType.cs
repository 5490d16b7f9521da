/// <summary>
/// Maps attribute kinds to integer codes in three numeric bands and one negative marker. Base
/// attributes take 1 to 37. Five ratio attributes take 1000 to 1004. A second copy of those five
/// takes 2000 to 2004, each exactly 1000 above its counterpart, for example DefanceRate 1002 and
/// DefanceRateOutPower 2002. RedName alone is negative.
/// </summary>
public class UtilAttriType
{
    public const int Life = 1;                              //生命
    public const int AttackDown = 2;                        //攻击下限
    public const int AttackUp = 3;                          //攻击上限
    public const int PhysicalDefense = 4;                   //物理防御
    public const int MagicDefense = 5;                      //魔法防御
    /// <summary>
    /// AccuracyRate 6 and Accuracy 35 are different codes, so code testing for one will not match
    /// the other.
    /// </summary>
    public const int AccuracyRate = 6;                      //准确
    /// <summary>
    /// DodgeRate 7 and Dodge 36 carry the same comment but are different codes.
    /// </summary>
    public const int DodgeRate = 7;                         //闪避
    public const int CriticalRate = 8;                      //暴击
    public const int CriticalDefRate = 9;                   //幸运
    public const int CriticalHit = 10;                      //暴击伤害
    public const int CriticalDef = 11;                      //幸运伤害
    public const int HitDefense = 12;                       //免伤
    public const int DefBreak = 13;                         //破甲
    public const int MoveSpeed = 14;                        //速度
    public const int AttackSpeed = 15;                      //攻速
    public const int HardHitRate = 16;                      //重击
    public const int HardHitDefRate = 17;                   //稳健
    public const int HardHit = 18;                          //重击伤害
    public const int HardHitDef = 19;                       //重击减免
    public const int HitReflect = 20;                       //被击反射
    public const int BloodSuckRate = 21;                    //吸血几率
    public const int WaterElementDmg = 22;                  //柔水伤害
    public const int WaterElementDef = 23;                  //柔水减免
    public const int FireElementDmg = 24;                   //烈炎伤害
    public const int FireElementDef = 25;                   //烈炎减免
    public const int ThunderElementDmg = 26;                //狂雷伤害
    public const int ThunderElementDef = 27;                //狂雷减免
    public const int SacredHit = 28;                        //神圣伤害
    public const int CorrosionRate = 29;                    //腐蚀几率
    public const int HurtDeep = 30;                         //伤害加深
    public const int HurtDef = 31;                          //伤害减免
    public const int BasicAttack = 32;                      //基础攻击
    public const int BasicElmentDmg = 33;                   //基础元素伤害
    public const int BasicElmentDef = 34;                   //基础元素防御
    public const int Accuracy = 35;                         //命中
    public const int Dodge = 36;                            //闪避
    public const int LifeRecovery = 37;                     //生命恢复


    public const int LifeRate = 1000;                       //生命比例
    public const int AttackRate = 1001;                     //攻击比例
    public const int DefanceRate = 1002;                    //防御比例
    public const int PhyDefRate = 1003;                     //物理防御比例
    public const int MagicDefRate = 1004;                   //魔法防御比例

    /// <summary>
    /// The comments in this band match the 1000 band word for word, so only the value tells the two
    /// apart.
    /// </summary>
    public const int LifeRateOutPower = 2000;               //生命比例
    public const int AttackRateOutPower = 2001;             //攻击比例
    public const int DefanceRateOutPower = 2002;            //防御比例
    public const int PhyDefRateOutPower = 2003;             //物理防御比例
    public const int MagicDefRateOutPower = 2004;           //魔法防御比例

    /// <summary>
    /// At -1, this lies outside every positive band, so it cannot be confused with an attribute
    /// code.
    /// </summary>
    public const int RedName = -1;                          //名字变红
}
