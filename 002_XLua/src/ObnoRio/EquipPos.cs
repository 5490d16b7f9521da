/*
 * Slot position codes for worn equipment and spirit equipment, with eight matching slots in each
 * set.
 */
namespace ObnoRio
{
    internal class EquipPos
    {
        /// <summary>
        /// The regular slots are even negative values that step by 2, from -4 down to -18.
        /// </summary>
        public const int EQUIP_WEAPON = -4;

        public const int EQUIP_CLOTH = -6;

        public const int EQUIP_HAT = -8;

        public const int EQUIP_BANGLE = -10;

        public const int EQUIP_SHOULDERPAD = -12;

        public const int EQUIP_WAISTBAND = -14;

        public const int EQUIP_SHOES = -16;

        public const int EQUIP_GAITER = -18;

        /// <summary>
        /// Each spirit slot is 6000 plus the absolute value of the matching regular slot; for
        /// example, weapon -4 gives 6004 and gaiter -18 gives 6018.
        /// </summary>
        public const int SPIRITEQUIP_WEAPON = 6004;

        public const int SPIRITEQUIP_CLOTH = 6006;

        public const int SPIRITEQUIP_HAT = 6008;

        public const int SPIRITEQUIP_BANGLE = 6010;

        public const int SPIRITEQUIP_SHOULDERPAD = 6012;

        public const int SPIRITEQUIP_WAISTBAND = 6014;

        public const int SPIRITEQUIP_SHOES = 6016;

        public const int SPIRITEQUIP_GAITER = 6018;
    }
}
