/*
 * Sends the requests and relays the replies of a welfare module covering login awards, gift codes
 * and a shop. Send_ methods post under ProtoName with BlueLuaProtoType ids: the two parameterless
 * open requests send an empty string payload, and the others fill a generated ElreFen request
 * object. Result_ methods deserialize the matching ElreFen reply type and broadcast it through
 * MsgDispatch under a Blue_ constant. No reply is stored here, so listeners must keep whatever
 * they need from the payload.
 */
using ElreFen;
using XLua;
using AllaNor;

namespace DataLibrary
{
    /// <summary>
    /// 自建福利  每日签到
    /// </summary>
    [Hotfix]
    public class CustomBuiltWelfareData : ModelBase
    {

        /// <summary>
        /// This value is sent with every request here and is the same as the namespace that the
        /// request and reply types come from.
        /// </summary>
        public const string ProtoName = "ElreFen";


        /// <summary>
        /// These are MsgDispatch keys; listeners must subscribe with the same constants that the
        /// Result_ methods send.
        /// </summary>
        public const string Blue_LoginOpenInfo = "Blue_LoginOpenInfo";
        public const string Blue_LoginGetAward = "Blue_LoginGetAward";
        
        public const string Blue_GiftOpenInfo = "Blue_GiftOpenInfo";
        
        public const string Blue_ShopOpenInfo = "Blue_ShopOpenInfo";
        public const string Blue_ShopBuySucc = "Blue_ShopBuySucc";

        public const string Blue_ClickShopVipBtn = "Blue_ClickShopVipBtn";//商城界面点击VIp礼包购买时通知VIP界面是从商城界面跳转来的

        public void Send_LoginOpenInfo()
        {
            // The request needs no parameters, so an empty string stands in for a request object.
            Global.mInterClient.LuaMsg(ProtoName, (int)BlueLuaProtoType.BLUE_LOGIN_AWARD_INFO, "");
        }

        public void Send_GetLoginAward(int nDays)
        {
            // nDays is sent as given, with no range check on this side.
            var proto = new ElreFen.C_S_GetLogInAward();
            proto.nDays = nDays;
            Global.SendLuaMsg(ProtoName, (int)BlueLuaProtoType.BLUE_GET_LOGIN_AWARD, proto);
        }

        public void Send_GiftOpenInfo()
        {
            Global.mInterClient.LuaMsg(ProtoName, (int)BlueLuaProtoType.BLUE_GIFT_INFO, "");
        }

        //兑换码
        public void Send_GetGiftAward(string sCode)
        {
            // The code string is placed in the request without trimming or validation.
            var proto = new ElreFen.C_S_GetGift();
            proto.sCode = sCode;
            Global.SendLuaMsg(ProtoName, (int)BlueLuaProtoType.BLUE_GET_GIFT, proto);
        }

        public void Send_ShopOpenInfo( int nShopId)
        {
            // nShopId selects which shop panel is requested.
            var proto = new ElreFen.C_S_GetShopPanel();
            proto.nShopId = nShopId;
            Global.SendLuaMsg(ProtoName, (int)BlueLuaProtoType.BLUE_GET_SHOP_PANEL, proto);
        }

        public void Send_ShopBuyItem(int nGoodsId,int nBuyTimes)
        {
            // nBuyTimes is sent unchecked, so a zero or negative count reaches the request as
            // given.
            var proto = new ElreFen.C_S_BuyGoods();
            proto.nGoodsId = nGoodsId;
            proto.nBuyTimes = nBuyTimes;
            Global.SendLuaMsg(ProtoName, (int)BlueLuaProtoType.BLUE_BUY_GOODS, proto);
        }

        public void Result_ShopBuySucc(System.IO.Stream stream)
        {
            // The deserialized purchase result is the payload of Blue_ShopBuySucc; nothing is
            // cached locally.
            var proto = Global.ProtoDeserialize<ElreFen.S_C_BuyGoodsSucc>(stream);
            MsgDispatch.SendMsg(Blue_ShopBuySucc, proto);
        }


        public void Result_ShopOpenInfo(System.IO.Stream stream)
        {
            var proto = Global.ProtoDeserialize<ElreFen.S_C_GetShopPanel>(stream);
            MsgDispatch.SendMsg(Blue_ShopOpenInfo, proto);
        }
        public void Result_GiftOpenInfo(System.IO.Stream stream)
        {
            // Gift panel data is broadcast once per reply, so a panel opened later must request it
            // again.
            var proto = Global.ProtoDeserialize<ElreFen.S_C_GiftPanel>(stream);
            MsgDispatch.SendMsg(Blue_GiftOpenInfo, proto);
        }
        public void Result_LoginGetAward(System.IO.Stream stream)
        {
            var proto = Global.ProtoDeserialize<ElreFen.S_C_GetLogInAwardSucc>(stream);
            MsgDispatch.SendMsg(Blue_LoginGetAward, proto);
        }

        public void Result_LoginOpenInfo(System.IO.Stream stream)
        {
            // Each reply is deserialized afresh and broadcast, and earlier replies are not kept.
            var proto = Global.ProtoDeserialize<ElreFen.S_C_LogInAwardPanel>(stream);
            MsgDispatch.SendMsg(Blue_LoginOpenInfo, proto);
        }

    }
}
