/*
 * Data holders for web payments: a server reply with code, message, type and data, and a payment
 * request's details.
 */
using UnityEngine;

public class WebPayInfo
{
    public int ret;
    public string msg;
    public int wptype;
    public string data;
}

public class WebPayCallInfo
{
    public string payUrl;//请求的支付url，相当于游戏服的接口，已带上必要的参数
    public Zenvetec.ChannelUserInfo user_info;//发消息登录的用户信息
    public string order_id;
    public string product_id;
    public float amount;
}
