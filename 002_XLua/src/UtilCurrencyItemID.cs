/// <summary>
/// Gives fixed item ids for currencies and a few special items. Every entry except Shoes falls
/// between 19000 and 19043, each value used once, and they are not listed in numeric order. Gaps
/// include 19002 to 19006, 19018, 19020, 19023 to 19029 and 19031.
/// </summary>
public class UtilCurrencyItemID
{


    public const int Gold = 19011;
    public const int Diamond = 19008;
    public const int DiamondBind = 19009;
    public const int Yinzi = 19017;
    public const int Courage = 19000;
    public const int Honor = 19007;
    public const int SkillPotential = 19010;
    public const int UnionContribution = 19012;
    public const int HuntingIntegrate = 19013;
    public const int UnionMoney = 19014;
    public const int UnionConstruction = 19015;
    public const int Perstige = 19016;
    public const int MeritoriousService = 19019;
    public const int AchievePoint = 19021;
    public const int GnosisValue = 19022; //悟性
    public const int BossTreasureScore = 19032; //寻宝货币
    public const int GodPowerScore = 19033; //神力值
     /// <summary>
     /// SpiritValue is 19030, which sits below the 19032 and 19033 entries listed just before it.
     /// </summary>
     public const int SpiritValue = 19030; //灵力值
    public const int BloodValue = 19034; //斗魂
    public const int HeroValue = 19035; //侠义值
    public const int RedPacketIntegral = 19036; //红包积分
    public const int DragonSuol = 19038; //龙魂
    public const int DragonCrystal = 19039; //龙结晶
    public const int FashionClothCoin = 19037;
    public const int Anchor_Score = 19040;	//主播积分
    public const int ElreFen = 19041; //蓝钻石
    public const int EquipTreasureHuntScore = 19042; //装备探宝积分
    public const int DiamondTreasureHuntScore = 19043; //钻石探宝积分
    public const int Exp = 19001;	//经验
	/// <summary>
	/// At 1132, this is the only id here outside the 19000 to 19043 range.
	/// </summary>
	public const int Shoes = 1132;	//鞋子
}
