/*
 * Integer size constants for item and head icons, their backgrounds, and the item icon effect.
 */
namespace TELVABEX
{
    public class UISize
    {
        public UISize()
        {
        }

        public const int ICON_SIZE = 62;

        public const int ICON_BG_SIZE = 68;

        public const int ICON_EFFECT_SIZE = 80;

        public const int HEADICON_SIZE = 62;

        public const int HEADICON_BG_SIZE = 80;
    }
}
