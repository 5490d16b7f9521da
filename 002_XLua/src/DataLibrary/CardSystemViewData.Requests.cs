/*
 * Builds and sends the card module's client requests. Each Send_ method either posts a message
 * with an empty string payload through Global.mInterClient.LuaMsg, or fills a generated request
 * object and hands it to Global.SendLuaMsg. Card requests go under ProtoName with a CSLuaProtoType
 * id, while the shop requests go under ProtoName_Shop with literal ids. Nothing is returned from
 * these calls: answers come back through the Update_ and Result_ handlers in the other part of
 * this class, which broadcast them by message name, so callers listen for that message instead of
 * using a return value.
 */
using ElreFen;
using CardSystem;
using XLua;
using AllaNor;

namespace DataLibrary
{
    /// <summary>
    /// 号牌模块
    /// </summary>
    public partial class CardSystemViewData
    {

        #region


        public void Send_CollectOpenPanel()
        {
            // The request needs no parameters, so an empty string stands in for a request object
            // and only the message id carries meaning.
            Global.mInterClient.LuaMsg(ProtoName, (int)CSLuaProtoType.CS_GetCardPanel, "");
        }

        /// <summary>
        /// 请求契缘
        /// </summary>
        /// <param name="chapterId"></param>
        public void Send_FateOpenPanel( int chapterId)
        {
            // Only the chapter id is sent, so fate data is requested one chapter at a time.
            var proto = new CardSystem.c_s_card_get_fate_data();
            proto.chapterId = chapterId;
            Global.SendLuaMsg(ProtoName, (int)CSLuaProtoType.CS_GetFatePanel, proto);
        }

        /// <summary>
        /// 点击激活契缘 
        /// </summary>
        /// <param name="chapterId"></param>
        /// <param name="fateId"></param>
        public void Send_FateActiveBtn(int chapterId, int fateId)
        {
            // The chapter and fate ids travel together in one request, and no local check is made
            // on whether the fate can be activated.
            var proto = new CardSystem.c_s_card_active_fate();
            proto.chapterId = chapterId;
            proto.fateId = fateId;
            Global.SendLuaMsg(ProtoName, (int)CSLuaProtoType.CS_FateActive, proto);
        }

        /// <summary>
        /// 点击背包Item 
        /// </summary>
        /// <param name="cardItemId"></param>
        public void Send_BagItemOpenPanel( int cardItemId)
        {
            // A single card item id is sent, so each click on a bag item issues its own request.
            var proto = new CardSystem.c_s_card_get_tips_info();
            proto.cardItemId = cardItemId;
            Global.SendLuaMsg(ProtoName, (int)CSLuaProtoType.CS_GetOpenBagItemPanel, proto);
        }

        /// <summary>
        /// cardItemId s_c_card_jhCardList.options.rows key 
        /// </summary>
        /// <param name="cardItemId"></param>
        /// <param name="num"></param>
        public void Send_CardDecompositionBtn(int cardItemId, int num)
        {
            // num is passed through unchecked, so a zero or negative count reaches the request as
            // given.
            var proto = new CardSystem.c_s_card_decompose();
            proto.cardItemId = cardItemId;
            proto.num = num;
            Global.SendLuaMsg(ProtoName, (int)CSLuaProtoType.CS_CardDecompose, proto);
        }
        /// <summary>
        /// 号牌合成
        /// </summary>
        /// <param name="cardItemId"></param>
        /// <param name="num"></param>
        public void Send_CardCompound(int cardItemId, int num)
        {
            // This is built the same way as the decompose request and differs only in request type
            // and message id, so the two must not be swapped when editing.
            var proto = new CardSystem.c_s_card_fusion();
            proto.cardItemId = cardItemId;
            proto.num = num;
            Global.SendLuaMsg(ProtoName, (int)CSLuaProtoType.CS_CardCompound, proto);
        }
        /// <summary>
        ///  一键分解
        /// </summary>
        public void Send_OneKeyResolveCard()
        {
             // No card list is sent; only the message id tells this request apart from the other
             // parameterless ones.
             Global.mInterClient.LuaMsg(ProtoName, (int)CSLuaProtoType.CS_CardResolveCard, "");
        }



        /// <summary>
        /// 请求游历系统界面
        /// </summary>
        public void Send_CardTravelOpenPanel()
        {
             // This is another parameterless request, so an empty string stands in for the body.
             Global.mInterClient.LuaMsg(ProtoName, (int)CSLuaProtoType.CS_CardTravelOpenPanel, "");
        }
        /// <summary>
        /// 请求游历
        /// </summary>
        /// <param name="tp"> 1：游历消耗钻石，2：游历消耗道具 </param>
        /// <param name="subTp">1:抽一次, 2:抽10次   tp等于1：1和2；tp等于2：1</param>
        public void Send_CardTravelPlay(int tp,int subTp)
        {
            // The values are not checked against the combinations in the param comment; for
            // example, tp 2 with subTp 2 is still sent as is.
            var proto = new CardSystem.c_s_card_jhTrain_lottery();
            proto.tp = tp;
            proto.subTp = subTp;
            Global.SendLuaMsg(ProtoName, (int)CSLuaProtoType.CS_CardTravelPlay, proto);
        }

        #endregion

        #region shop

        /// <summary>
        /// Shop requests use ProtoName_Shop and the literal ids 201, 202 and 203 rather than
        /// CSLuaProtoType values, so each id here must match the one the receiving side expects.
        /// </summary>
        public void Send_CardShopOpenPanel( int shopType)
        {
            var proto = new shopsystem.c_s_pShop_get_base_data();
            proto.shopType = shopType;
            Global.SendLuaMsg(ProtoName_Shop, 201, proto);
        }

        public void Send_CardShopRefresh(int shopType)
        {
            // shopType selects which shop is refreshed; this uses literal id 203.
            var proto = new shopsystem.c_s_pShop_refresh();
            proto.shopType = shopType;
            Global.SendLuaMsg(ProtoName_Shop, 203, proto);
        }


        public void Send_CardShopBuy(int shopType,int itemIndex)
        {
            // One slot is chosen by itemIndex within shopType, and both values are sent unchecked
            // under literal id 202.
            var proto = new shopsystem.c_s_pShop_buy();
            proto.shopType = shopType;
            proto.itemIndex = itemIndex;
            Global.SendLuaMsg(ProtoName_Shop, 202, proto);
        }

        #endregion
    }
}
