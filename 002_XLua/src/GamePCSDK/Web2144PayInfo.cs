namespace GamePCSDK
{
    /// <summary>
    /// One 2144 payment on its way: Call2144Pay fills it and asks for the signature, and the
    /// signature reply adds sign before OpenPayPanel builds the payment page address from it.
    /// </summary>
    public class Web2144PayInfo
    {
        public string getPaySignUrl;
        public string money;
        public string product_name;
        public string ext;
        public string uid;
        public string serverid;
        public string callback_info;
        public string sign;
    }
}
