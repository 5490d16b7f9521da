/*
 * Maps camp codes to localized camp names for display.
 */
namespace LogicLibrary
{
    public class ImmortalWarLogic : ModelBase
    {
        public const string blueColor = "[00a2ff]";
        public const string redColor = "[ff0000]";

        /// <summary>
        /// The string is parsed to an int and matched against three camp codes, each tied to a tip
        /// key; any other value returns an empty string.
        /// </summary>
        public static string GetCampName(string str)
        {
            int nCamp = StringExpand.AFToInt(str);
            switch (nCamp)
            {
                case 100000001:
                    return Global.GetTip("UIM_R_10509");
                case 100000003:
                    return Global.GetTip("UIM_R_10511");
                case 100000002:
                    return Global.GetTip("UIM_R_10510");
            }

            return "";
        }
    }
}
