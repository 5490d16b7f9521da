using GameLoader;
using GameLoader.Utils;
using GameLoader.IO;
using GameLoader.Utils.XmlHelper;
using GameLoader.Utils.XML;
using GameLoader.Utils.CommonLibrary;
using ProtoBuf;
using SharedCode;
using ObnoRio;
using ObnoRioProto;
using ObnoRioAccount;
using SelectRoleProtocol;
using InterMsg;
using UI.Show;
using DataLibrary;
using ObnoRioEffectsManager;
using BaseModel;
using XLua;

namespace LogicLibrary
{
    /// <summary>
    /// Plain data holder for one buy or sell entry, filled in and read by other code.
    /// </summary>
    public class BuySellItemData
    {
        public int typeID;
        public int buyTimes;
        public int limitNum;
        public int price;
        public int initNum;
        public int consumeItemId;
        /// <summary>
        /// Extra values whose contents are defined by whoever creates the entry.
        /// </summary>
        public object[] param;
    }
}
