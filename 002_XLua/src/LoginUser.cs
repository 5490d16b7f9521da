using UnityEngine;


    /// <summary>
    /// Field names match the JSON keys listed in the protocol, so renaming a field breaks parsing
    /// of the login message.
    /// </summary>
    public class LoginUser
    {
        /* json模型字段
         * 协议格式如下
         * {
         *    "channelId":"xxx.xxx",
         *    "user_id":"111xxxx", // string
         *    "user_type":2,//android1/ios2/TapTap_CN3/TapTap_Global4/游客5/
         *    "login_sign":"xxxxx",// string
         *    "login_time":123456, //int
         *    "version":"xxx",// string
         *    "res_version":"xxx.xxx.xxx"// string
         * }
         * 
         * */
        public string channelId;//渠道ID
        //用户ID
        public string user_id;
        //用户类型
        public int user_type;//android1/ios2/TapTap_CN3/TapTap_Global4/游客5/
        //签名
        public string login_sign;
        //时间
        public int login_time;
        //游戏版本
        public string version;
        //资源版本
        public string res_version;
    }
