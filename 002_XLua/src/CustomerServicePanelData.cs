/*
 * Holds the scene references for a customer-support message panel and hands its UI events to
 * Lua-side logic. Awake registers the logic object, broadcasts this instance and sends a "misc"
 * 103 request through Global.mInterClient. Start and OnDestroy broadcast lifecycle messages. Each
 * click handler sends a message through MsgDispatch, packing arguments into a dictionary with the
 * component under "this", so the behaviour lives in whatever handles those message names. Private
 * helpers build millisecond or second timestamps, lowercase MD5 hex and percent-encoded strings.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using AllaNor;

public class CustomerServicePanelData : MonoBehaviour
{
    //我的留言panel
    public GameObject mTiWenPanel;
    //我的回复panel
    public GameObject mHuiFuPanel;
    //留言分类按钮背景列表
    public List<UISprite> button_Bg = new List<UISprite>();
    //留言分类按钮Label列表
    public List<UILabel> button_Name = new List<UILabel>();
    //提交的标题Label
    public UIInput BiaoTi;
    //提交的内容Label
    public UIInput NeiRong;
    //输入框标题
    public UILabel mInPutTitle;
    //输入框内容
    public UILabel mInPutContent;
    //内容显示标题
    public UILabel mShowContent;
    //回复内容
    public UILabel mReply;
    //左侧panel
    public GameObject mLeftPanel;
    //左侧新panel
    public GameObject mNewLeftPanel;
    //催人回复按钮文字
    public UILabel Button_Label;
    //留言类型
    public UILabel mEmail_Type;
    //客服头像和联系方式
    public UILabel mKefuContact;
    //留言列表Panel
    public GameObject mItemList;
    //放置留言列表的Grid
    public UIGrid ItemParent;
    //要生成的留言块
    public GameObject Item;
    //存储留言块List
    public List<MessageItemData> ItemList = new List<MessageItemData>();
    //文体类型图标列表
    public List<UISprite> mWenTiList = new List<UISprite>();

    /// <summary>
    /// Button text colours for the selected and unselected states; the unselected one equals RGB
    /// 145, 152, 168 out of 255.
    /// </summary>
    private Color SelectedButtonFont = new Color(1, 1, 1);
    private Color unSelectedButtonFont = new Color(0.5686275f,0.59607846f,0.65882355f);
    //标记类型
    //点击分类按钮
    private int mShowType;
    //提交的标题
    private string mNowTitle;
    //提交的内容
    private string mNowContent;
    //分类类型
    private int mType = 1;
    //选择模块ID
    public string mNowId;
    //选择模块状态
    public int mNowStatus;

    private static string URL = "https://support.example/api/v3";

    private string key = "nonceStr";
    private string serverid;
    private string account;
    private string nickname;
    private string action;
    private string time;
    private string sign;

    void Awake()
    {
        HotInterface.InitObject("LogicLibrary.CustomerServicePanelLogic");
        MsgDispatch.SendMsg("CustomerServicePanelData_Awake", this);
        Global.mInterClient.LuaMsg("misc", 103, "");
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("CustomerServicePanelData_OnDestroy", this);
    }

    void Start()
    {
        MsgDispatch.SendMsg("CustomerServicePanelData_Start", this);
    }

    //设置单个的留言消息内容
    public void ShowContent(string content, int type, int status, string replyContentint)
    {
        // The keys must match the names the ShowContent handler reads, including the spelling
        // "replyContentint".
        Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("this", this);
            param.Add("content", content);
            param.Add("type", type);
            param.Add("status", status);
            param.Add("replyContentint", replyContentint);
        MsgDispatch.SendMsg("CustomerServicePanelData_ShowContent", param);

    }
    //发送按钮点击
    public void SendEmail_Click()
    {
        MsgDispatch.SendMsg("CustomerServicePanelData_SendEmail_Click", this);
    }
    //切换类型
    public void SeleteButton(string num)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("this", this);
        param.Add("num", num);
        MsgDispatch.SendMsg("CustomerServicePanelData_SeleteButton", param);
    }
    //催人回复
    public void DeleteOrCuiButton()
    { 
        MsgDispatch.SendMsg("CustomerServicePanelData_DeleteOrCuiButton", this);
    }
    //点击我的留言
    public void SeleteType(GameObject type)
    {
        Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("this", this);
            param.Add("type", type);
        MsgDispatch.SendMsg("CustomerServicePanelData_SeleteType", param);
    }

    private string GetTimeStamp(bool flag = false)
    {
        // Measures elapsed time since the Unix epoch. With flag true the result is in seconds,
        // otherwise in milliseconds. Convert.ToInt64 rounds to the nearest value instead of
        // truncating, so 1.6 s gives "2".
        System.TimeSpan sp = System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
        string timestamp = string.Empty;
        if (flag)
        {
            long timestampSecond = System.Convert.ToInt64(sp.TotalSeconds);
            timestamp = timestampSecond.ToString();

        }
        else
        {
            long timestampMillisecond = System.Convert.ToInt64(sp.TotalMilliseconds);
            timestamp = timestampMillisecond.ToString();
        }
        return timestamp;
    }
    /// <summary>
    /// Returns 32 lowercase hex characters. "X" drops the leading zero of small bytes, so PadLeft
    /// restores it: 0x0A becomes "A", then "0A", then "0a".
    /// </summary>
    private string GetMD5(string source)
    {
        MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();

        byte[] data = Encoding.UTF8.GetBytes(source);
        byte[] result = md5Hasher.ComputeHash(data);
        md5Hasher.Clear();

        string ret = "";
        for (int i = 0; i < result.Length; i++)
        {
            ret += result[i].ToString("X").PadLeft(2, '0');
        }
        return ret.ToLower();
    }
    /// <summary>
    /// Percent-encodes every UTF-8 byte, letters included, in lowercase hex: "A" gives "%41" and
    /// "é" gives "%c3%a9".
    /// </summary>
    public string UrlEncode(string str)
    {
        StringBuilder builder = new StringBuilder();
        byte[] bytes = Encoding.UTF8.GetBytes(str);
        for (int i = 0; i < bytes.Length; i++)
        {
            builder.Append("%" + System.Convert.ToString(bytes[i], 16).PadLeft(2, '0'));
        }
        return builder.ToString();
    }

    //播放点击音效
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
