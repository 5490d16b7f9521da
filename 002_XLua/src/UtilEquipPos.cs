/// <summary>
/// Equipment slot codes are all negative even numbers. Body slots span -4 to -42, plus Mask at -56,
/// while the horse slots form an unbroken run from -44 to -52 in steps of 2.
/// </summary>
public class UtilEquipPos
{
	public const int Weapon = -4;
	public const int Cloth = -6;
	public const int Helmet = -8;
	public const int Bracelet = -10;
	public const int Necklace = -12;
	public const int Belt = -14;
	public const int Shoe = -16;
	public const int LegProtection = -18;
	public const int Ring = -22;
	public const int JadePendant = -38;
	public const int Deputy = -40;
	public const int Cape = -42;
	public const int Mask = -56;

	public const int HorseReins = -44;
	public const int HorseSaddle= -46;
	public const int HorseStirrup = -48;
	public const int HorseShoe = -50;
	public const int HorseWhip = -52;
}
