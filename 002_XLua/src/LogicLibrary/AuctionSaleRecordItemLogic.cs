/*
 * Fills one sale-record row from an SCMsg_Event, choosing the name text, the result text and its
 * colour, and whether the money label shows, by the event's iOptFlag. The constructor registers an
 * Awake handler, and Awake binds the row data once and installs InitData and OnDestroy on it, so
 * InitData runs only after Awake.
 */
using ConsignmentAuction;
using UnityEngine;
using AllaNor;
using XLua;

namespace LogicLibrary
{
    [Hotfix]
    public class AuctionSaleRecordItemLogic
    {
        /// <summary>
        /// Set once in Awake; later Awake messages are ignored.
        /// </summary>
        private AuctionSaleRecordItemData mData;

        public AuctionSaleRecordItemLogic()
        {
            MsgDispatch.AddListener("AuctionSaleRecordItemLogic_Awake", Awake);
        }

        // awake，需要先于start调用
        private void Awake(object param)
        {
            if (null != mData)
                return;
            mData = (AuctionSaleRecordItemData)param;
            mData.LogicInitData = InitData;
            mData.LogicOnDestroy = OnDestroy;
        }

        private void OnDestroy(object param)
        {
            // Removes only the Awake handler, the single one the constructor registered.
            MsgDispatch.RemoveListener("AuctionSaleRecordItemLogic_Awake", Awake);
        }

        
        /// <param name="param">SCMsg_Event nParam0:事件 L_Consign_Event
         /// iParam1:物品条目 GameTable.itemdef
         ///  iParam2:物品数量(被玩家购买,撤回物品将会数量将会为0)
         ///  iParam3:总额(需要输出)</param>
        private void InitData(object param)
        {
            // A null event leaves the row untouched; a non-null object of another type makes the
            // cast throw.
            if (null == param)
                return;

            SCMsg_Event tempMsg = (SCMsg_Event)param;
            itemdefDB itemBasic = JsonDB.Get_itemdefDB(tempMsg.iParam1);

            // If the item type id has no definition, every label keeps its previous contents.
            if (null != itemBasic)
            {
                LoggerHelper.Debug("寄售行==iParam1==" + tempMsg.iParam1 + "==iParam2==" + tempMsg.iParam2 + "==iParam3==" + tempMsg.iParam3);
                
                // The quality colour is placed before the item name, and "[-]" closes it after the
                // name.
                string colorstr = ColorFormatHelper.GetHexColorByQuality(itemBasic._quality);

                // A flag that matches no case leaves the labels unchanged.
                switch (tempMsg.iOptFlag)
                {
                    // LCE_AUCTION and LCE_AUCTION_LOWER differ only in the name tip; both show the
                    // iParam3 total.
                    case (int)L_Consign_Event.LCE_AUCTION:
                        mData.mNameLab.text = StringHelper.BuildString(Global.GetTip("A_S_R_I_L_10574"), colorstr, itemBasic._name, "[-]");
                        mData.mResultLab.text = Global.GetTip("A_S_R_I_L_10575");
                        mData.mResultLab.color = ColorFormatHelper.NewGetPanelColor(NewPanelColor.brown_dark_11);
                        mData.mMoneyLab.gameObject.SetActive(true);
                        mData.mMoneyLab.text = tempMsg.iParam3.ToString();
                        break;
                    case (int)L_Consign_Event.LCE_AUCTION_LOWER:
                        mData.mNameLab.text = StringHelper.BuildString(Global.GetTip("A_S_R_I_L_10576"), colorstr, itemBasic._name, "[-]");
                        mData.mResultLab.text = Global.GetTip("A_S_R_I_L_10575");
                        mData.mResultLab.color = ColorFormatHelper.NewGetPanelColor(NewPanelColor.brown_dark_11);
                        mData.mMoneyLab.gameObject.SetActive(true);
                        mData.mMoneyLab.text = tempMsg.iParam3.ToString();
                        break;
                    case (int)L_Consign_Event.LCE_AUCTION_BUY:
                        // Shows the acquire tip in brown, then the coloured item name, "*" and the
                        // count. For example, iParam2 3 gives "name*3". The result is cleared and
                        // the money label is hidden.
                        mData.mNameLab.text = StringHelper.BuildString(ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.brown_dark_11, true), Global.GetTip("Acquire_tip"), "[-]", colorstr, itemBasic._name, "*", tempMsg.iParam2);
                        mData.mResultLab.text = "";
                        mData.mMoneyLab.gameObject.SetActive(false);
                        break;
                    case (int)L_Consign_Event.LCE_AUCTION_CANCEL:
                        // Here the colour and name are passed as arguments to the tip text rather
                        // than concatenated.
                        mData.mNameLab.text = Global.GetTip("A_S_R_I_L_10577", colorstr, itemBasic._name);

                        mData.mResultLab.text = Global.GetTip("A_S_R_I_L_10578");
                        mData.mResultLab.color = ColorFormatHelper.NewGetPanelColor(NewPanelColor.brown_dark_11);

                        mData.mMoneyLab.gameObject.SetActive(true);
                        mData.mMoneyLab.text = tempMsg.iParam3.ToString();
                        break;
                    case (int)L_Consign_Event.LCE_SOLD:
                        // Colour and tip are concatenated, and the tip receives the name and the
                        // iParam2 count.
                        mData.mNameLab.text = StringHelper.BuildString(colorstr, Global.GetTip("Market_Tip_1", itemBasic._name, tempMsg.iParam2));

                        mData.mResultLab.text = Global.GetTip("A_S_R_I_L_10579");
                        // The sold result is the only one coloured red, and its money label is
                        // hidden.
                        mData.mResultLab.color = ColorFormatHelper.NewGetPanelColor(NewPanelColor.red_light_4);

                        mData.mMoneyLab.gameObject.SetActive(false);
                        break;
                    case (int)L_Consign_Event.LCE_ACQUIRE:
                        // Formatted like the sold case, but it uses the acquire tips and shows the
                        // iParam3 total.
                        mData.mNameLab.text = StringHelper.BuildString(colorstr, Global.GetTip("Market_Tip_2", itemBasic._name, tempMsg.iParam2));

                        mData.mResultLab.text = Global.GetTip("Acquire_tip");
                        mData.mResultLab.color = ColorFormatHelper.NewGetPanelColor(NewPanelColor.brown_dark_11);

                        mData.mMoneyLab.gameObject.SetActive(true);
                        mData.mMoneyLab.text = tempMsg.iParam3.ToString();
                        break;
                }
            }
        }
    }
}
