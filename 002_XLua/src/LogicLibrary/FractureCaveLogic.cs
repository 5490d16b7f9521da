using calbevo;
using System.Collections.Generic;
using System.IO;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Handles three Fracture Cave server messages by decoding them and either raising local UI
    /// events or opening panels. The tier-award handler also keeps the last floor message in
    /// floorData.
    /// </summary>
    public class FractureCaveLogic : ModelBase
    {
        public const string FractureCaveData_ShowFloorTips = "FractureCaveData_ShowFloorTips";

        public const string FractureCaveData_ShowAccount = "FractureCaveData_ShowAccount";

        public const string CiBiLianDou_UpTierAward = "CiBiLianDou_UpTierAward";

        public FloorTips floorData;

        /// <summary>
        /// Raises the top-tips event with key 0 and the new floor number.
        /// </summary>
        public void ShowFloorTips(Stream stream)
        {
            FloorTips floorTips = Global.ProtoDeserialize<FloorTips>(stream);
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("key", 0);
            dictionary.Add("floor", floorTips.nFloor);
            MsgDispatch.SendMsg(LocalMsgType.TOPTIPS_SHOW, dictionary, false);
        }

        public void ShowAccount(Stream stream)
        {
            AwardPanel inParam = Global.ProtoDeserialize<AwardPanel>(stream);
            UIManager.GetInstance().Open("panguaccountpanel", inParam, 0, null, null, false, UIManager.UILayerType.Default);
        }

        /// <summary>
        /// Always stores the floor and broadcasts it. The tier tips panel with a 3-count countdown
        /// opens only above floor 1, so reaching floor 1 shows no popup.
        /// </summary>
        public void CiBiUpTierAward(Stream stream)
        {
            FloorTips floorTips = Global.ProtoDeserialize<FloorTips>(stream);
            this.floorData = floorTips;
            if (floorTips.nFloor > 1)
            {
                FractureCaveTipsData fractureCaveTipsData = new FractureCaveTipsData();
                fractureCaveTipsData.nCountDown = 3;
                fractureCaveTipsData.tierNum = floorTips.nFloor;
                fractureCaveTipsData.strLabel = "";
                UIManager.GetInstance().Open("fracturecavetips", fractureCaveTipsData, 0, null, null, false, UIManager.UILayerType.Default);
            }
            MsgDispatch.SendMsg("CiBiLianDou_UpTierAward", floorTips, false);
        }
    }
}
